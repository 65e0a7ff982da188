/*
 * Controller for an inpatient pharmacy form. It keeps the viewer and domain references, printing
 * settings, eighteen bottle label controls and the DataTables behind the form, and it fills the
 * form's lists from domain queries. The constructor creates the domain object. Set_GUI_Apperance
 * must attach the viewer before m_mthInitialNurserUnit or m_mthInitialDeptInfo runs.
 * m_mthInitialNurserUnit builds the tree root and the nurse unit grid. m_mthInitialDeptInfo loads
 * one department table and binds it to three selector controls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections.Generic;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Login;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        #region 字段

        private const int m_intBottleMarkDetailCount = 5;

        internal frmTalleRioedStoreManage m_objViewer;
        internal clsDclTalleRioedStoreManage m_objDomain;

        private clsAreaDefSEQID m_objAreaMessage = null;
        internal List<clsUsagTypeInfo> objList;

        /// <summary>
        /// Charge lookup keyed by string, holding double amounts. It starts empty, not null, so
        /// reads need no null check.
        /// </summary>
        private Dictionary<string, double> m_gdicPatientChargeInfo = new Dictionary<string, double>();
        private bool m_blnGetAvailableMoneyAgain = false;

       
        
        private List<clsBottleMarkVo> objFreqList = null;
        internal int m_intInitTreeView = 0;

        /// <summary>
        /// 门诊药剂打印机
        /// </summary>
        private string strPrintName = string.Empty;

        private List<string> lstSame = new List<string>();
        /// <summary>
        /// 打印对话框
        /// </summary>
        private frmPrintDialog objPrintPreview = null;
        /// <summary>
        /// 打印预览标志
        /// </summary>
        private string strPrintPreview = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1614",
            jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);       
        /// <summary>
        /// 打印中
        /// </summary>
        private frmPutMedPrint  m_frmPrint=null;

        //标志是否开启了打印预览
        private bool m_blnShowPreview = false;

        //标记是否存在选中项
        private bool m_blnShowSelect = false;

        //未摆药的整体信息
        internal DataTable m_dtUnPutMedDetail = null;
        /// <summary>
        /// Unlike m_dtUnPutMedDetail, the constructor does not allocate this table, so it stays
        /// null until something assigns it.
        /// </summary>
        internal DataTable m_dtJPUnPutMedDetail = null;

        /// <summary>
        /// Starts as an empty table, but m_mthInitialDeptInfo replaces this reference through an
        /// out parameter. Code that reads it later may therefore see whatever object the domain
        /// handed back.
        /// </summary>
        internal DataTable m_dtDeptInfo = new DataTable();

        //新增组件瓶贴标签
        internal ControlBottleMark ctlBottleMarkA = new ControlBottleMark();
        internal ControlBottleMark ctlBottleMarkB = new ControlBottleMark();
        internal ControlBottleMark ctlBottleMarkC = new ControlBottleMark();
        internal ControlBottleMark ctlBottleMarkD = new ControlBottleMark();
        internal ControlBottleMark ctlBottleMarkE = new ControlBottleMark();
        internal ControlBottleMark ctlBottleMarkF = new ControlBottleMark();
        internal ControlBottleMark ctlBottleMarkG = new ControlBottleMark();
        internal ControlBottleMark ctlBottleMarkH = new ControlBottleMark();
        internal ControlBottleMark ctlBottleMarkI = new ControlBottleMark();

        //新增组件瓶贴标签
        internal ControlBottleMark ctlBottleMarkA1 = new ControlBottleMark();
        internal ControlBottleMark ctlBottleMarkB1 = new ControlBottleMark();
        internal ControlBottleMark ctlBottleMarkC1 = new ControlBottleMark();
        internal ControlBottleMark ctlBottleMarkD1 = new ControlBottleMark();
        internal ControlBottleMark ctlBottleMarkE1 = new ControlBottleMark();
        internal ControlBottleMark ctlBottleMarkF1 = new ControlBottleMark();
        internal ControlBottleMark ctlBottleMarkG1 = new ControlBottleMark();
        internal ControlBottleMark ctlBottleMarkH1 = new ControlBottleMark();
        internal ControlBottleMark ctlBottleMarkI1 = new ControlBottleMark();

        DataTable dtbSourceCopy = null;
        DataTable dtbFilter = null;
        DataView dvFilter = null;

        //返回士返回过滤检索后的列
        string strFilter = string.Empty;

        internal frmSamllScreenMsg frmMsg = new frmSamllScreenMsg();

        private DataTable m_dtMedstoreInfo = null;

        private string m_strAreaID = string.Empty;

        /// <summary>
        /// Both bottle label lists start empty rather than null, so code can add to them without
        /// first allocating them.
        /// </summary>
        private List<clsMainBottleMarkVo> m_objMainBottleMarkList = new List<clsMainBottleMarkVo>();

        private List<clsMainBottleMarkVo> m_objPutedMainBottleMarkList =
            new List<clsMainBottleMarkVo>();

        private DataTable m_dtPatientList = new DataTable();

        private int m_intHisInfoPostJudge = 1;
        private bool m_blnIsLogHisInfoPos = true;

        private List<string> m_lstProblemOrderId = new List<string>();

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtlTalleRioedStoreManage()
        {
            // The domain object is created here, before any viewer exists, so data calls can be
            // made before Set_GUI_Apperance. The calls in this file still need the viewer to
            // display their results.
            m_objDomain = new clsDclTalleRioedStoreManage();
            // Only the un-put detail table gets an empty instance here. The other detail table
            // keeps its null default.
            m_dtUnPutMedDetail = new DataTable();
        }

        #endregion

        #region 界面设置

        /// <summary>
        /// 设置界面对象
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the form is not a frmTalleRioedStoreManage. Every method that uses
            // m_objViewer depends on this having run first.
            m_objViewer = (frmTalleRioedStoreManage)frmMDI_Child_Base_in;
        }

        #endregion

        #region 取数据函数
        /// <summary>
        /// 得到服务器时间
        /// </summary>
        /// <returns></returns>
        public DateTime m_dtGetServerTime()
        {
            // Passes straight through to the domain's m_dtmGetCurrentDateTimeFromServer and
            // returns its value unchanged.
            return m_objDomain.m_dtmGetCurrentDateTimeFromServer();
        }

       
        /// <summary>
        /// 加载护士单元列表
        /// </summary>
        internal void m_mthInitialNurserUnit()
        {
            // Starts at -1 so the method treats only a positive result from the domain as success.
            long lngRes = -1;
            DataTable dtblNurserUnitInfo = new DataTable();
            // The query is filtered by the logged-in employee's ID. The local table is replaced by
            // the out argument, so the new DataTable created on the line above is not what gets
            // read.
            lngRes = this.m_objDomain.m_lngGetNurserUnitInfomation(m_objViewer.LoginInfo.m_strEmpID,out dtblNurserUnitInfo);

            // The tree is cleared before the root is added, so repeated calls still end with a
            // single root node.
            m_objViewer.m_tvUnPutMedMainInfo.Nodes.Clear();

            // The same image index, 15, is used for both the normal and the selected state. Name
            // and Tag are both set to "Root", which sets this node apart from any other node in
            // the tree.
            TreeNode CollectNode = new TreeNode("全院待摆药医嘱记录", 15, 15);
            CollectNode.Name = "Root";
            CollectNode.Tag = "Root";
            m_objViewer.m_tvUnPutMedMainInfo.Nodes.Add(CollectNode);

            // The root node has already been added, so the tree gets its root even when the lookup
            // fails and no grid rows are written.
            if (lngRes > 0)
            {
                int intCount = dtblNurserUnitInfo.Rows.Count;
                
                DataRow drowNurserUnit=null;
                string[] strNurserList=null;
                for (int intIndex = 0; intIndex < intCount; intIndex++)
                {
                    // A new four-element array is built for each row. Its order must match the
                    // grid's column order: sequence number, department name, a zero, and
                    // department ID.
                    strNurserList = new string[4];
                    drowNurserUnit = dtblNurserUnitInfo.Rows[intIndex];

                    // The sequence number is 1-based, so the third row returned (index 2) shows
                    // "3".
                    strNurserList[0] = Convert.ToString(intIndex + 1);
                    strNurserList[1] = drowNurserUnit["deptname_vchr"].ToString();
                    // This column is always filled with the literal "0", whatever the row data
                    // holds.
                    strNurserList[2] = "0";
                    //这个是部门ID
                    strNurserList[3] = drowNurserUnit["deptid_chr"].ToString();
                    m_objViewer.m_objNurserUnitList.m_dgvNurserUnitList.Rows.Add(strNurserList);
                }

            }
            
        }

        /// <summary>
        /// 加载部门信息
        /// </summary>
        internal void m_mthInitialDeptInfo()
        {
            long lngRes = -1;
            // The out argument overwrites the field before lngRes is tested, so the field is
            // replaced even when the call does not report success.
            lngRes = m_objDomain.m_lngGetDeptInfomation(out m_dtDeptInfo);
            if (lngRes > 0)
            {
                // Binding happens only when the call reports success and the table is non-null. If
                // either check fails, all three selectors are left with no columns and no data.
                if (m_dtDeptInfo != null)
                {
                    //发药科室
                    this.m_objViewer.m_ctlNurseUnitList.Columns.AddRange(
                    new ctlTextBoxItemSelected.TextBoxFilterColumn[]
                    {
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "部门ID", 0),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编号", 50),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 60),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "部门", 100)});

                    // Picking an entry yields deptid_chr, while the control shows deptname_vchr.
                    this.m_objViewer.m_ctlNurseUnitList.ValueMember = "deptid_chr";
                    this.m_objViewer.m_ctlNurseUnitList.DisplayMember = "deptname_vchr";
                    // All three selectors bind to this one DataTable instance, so any change made
                    // to m_dtDeptInfo's rows appears in all of them.
                    this.m_objViewer.m_ctlNurseUnitList.DataSource = m_dtDeptInfo;
                    this.m_objViewer.m_ctlNurseUnitList.IsEnterShow = true;
                    //待出药科室                    
                    this.m_objViewer.m_ctlNurseUnitContent.Columns.AddRange(
                    new ctlTextBoxItemSelected.TextBoxFilterColumn[]
                    {
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "部门ID", 0),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编号", 50),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 60),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "部门", 100)});
                    this.m_objViewer.m_ctlNurseUnitContent.ValueMember = "deptid_chr";
                    this.m_objViewer.m_ctlNurseUnitContent.DisplayMember = "deptname_vchr";
                    this.m_objViewer.m_ctlNurseUnitContent.DataSource = m_dtDeptInfo;
                    // IsEnterShow is set to true on each of the three selectors, so they all
                    // behave the same way on Enter.
                    this.m_objViewer.m_ctlNurseUnitContent.IsEnterShow = true;
                    //退药科室
                    this.m_objViewer.m_ctlRetMedUnitContent.Columns.AddRange(
                    new ctlTextBoxItemSelected.TextBoxFilterColumn[]
                    {
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "部门ID", 0),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编号", 50),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 60),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "部门", 100)});
                    this.m_objViewer.m_ctlRetMedUnitContent.ValueMember = "deptid_chr";
                    this.m_objViewer.m_ctlRetMedUnitContent.DisplayMember = "deptname_vchr";
                    this.m_objViewer.m_ctlRetMedUnitContent.DataSource = m_dtDeptInfo;
                    // This third binding, for the return unit, repeats the same columns, members
                    // and table as the two selectors above it.
                    this.m_objViewer.m_ctlRetMedUnitContent.IsEnterShow = true;
                }
            }
        }
        #endregion

    }
}
