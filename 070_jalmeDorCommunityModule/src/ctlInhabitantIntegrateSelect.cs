/*
 * A WinForms user control that lets the user build a combined query over resident health records
 * and then acts on the rows it finds. The left tree lists searchable fields. Each node's Tag is a
 * clsDataSearchesType from the controller, and its data type decides which input panel (string,
 * number, date, yes/no, disease) is shown. Adding a condition turns the panel's input into a SQL
 * fragment with ? placeholders plus a readable description, stores both in m_lstContion, and
 * appends the values to the controller's shared m_arlParamList in the same order. The query button
 * joins the fragments, may reorder parameters for grouped record-status conditions, and passes
 * them to the controller with a column list read from ConfigListView_CS.xml. Afterwards it
 * restores the parameter list. Context-menu entries on the result rows open other record screens
 * for the selected resident.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Ehr.Control;

namespace jalmeDor.CommunityModule
{
    public partial class ctlInhabitantIntegrateSelect : UserControl, jalmeDor.CommunitySystem.IWorkItem
    {
        #region 成员
        /// <summary>
        /// One dialog is reused for every export; m_mthExportToExecl resets its extension and
        /// filter before each ShowDialog.
        /// </summary>
        private SaveFileDialog m_objSave = new SaveFileDialog();
        /// <summary>
        /// Assigned to m_lvResult.ListViewItemSorter in the constructor. m_lvResult_ColumnClick
        /// changes its column and order, then calls Sort.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter; //列排序
        /// <summary>
        /// Created in the constructor with this control as argument. It holds the dictionary
        /// tables, the chronic-disease table and m_arlParamList, the ordered values for every ?
        /// placeholder in the condition list. The query and the record screens also run through it.
        /// </summary>
        private clsCtl_InhabitantIntegratedSelect m_objController;//控制层
        /// <summary>
        /// Filled by frmConfigListView through a ref argument. Each item carries the table in
        /// subitem 0, the column name in subitem 1 and the header text in subitem 2. These are read
        /// to rebuild m_lvResult's columns and are written back with m_mthCreateXML.
        /// </summary>
        private List<ListViewItem> m_objSelectItem = null;//显示列设置
        //临时保存字典的DataTable;
        private DataTable m_dtTempDictSet = null;
        /// <summary>
        /// Lower-cased, comma-separated table.column select list built by m_mthGetXmlConfig. It
        /// stays empty when no config file exists or the chosen config is 默认, and m_btnSelect_Click
        /// re-reads it whenever it is empty.
        /// </summary>
        internal string m_strConfigSQL = string.Empty;
        /// <summary>
        /// Column items read from the XML config: table, column name, header text and width in
        /// subitems 0 to 3. It is null when there is no file or the config is 默认, and the
        /// constructor then keeps the designer columns.
        /// </summary>
        private List<ListViewItem> m_objConfigItem = null;
        /// <summary>
        /// Name of the active column config. It is written into the DefaultOpenFile element on save
        /// and updated by m_mthGetXmlConfig, except when the stored name is 默认, which returns
        /// early.
        /// </summary>
        private string m_strConfigFileName = "默认";
        /// <summary>
        /// Set the first time a dictionary-backed field is chosen, so m_mthInitDictInfo configures
        /// m_txtContent's drop-down columns once. Later choices only swap its data source.
        /// </summary>
        private bool m_blnInit = false;
        #endregion
        /// <summary>
        /// Custom scrollbar housed in m_pnlScrollBarBg. Its Value drives the tree's scroll offset
        /// in m_scrobScrollBar_Scroll and is stepped by the mouse-wheel handler.
        /// </summary>
        private jalmeDor.Base.Control.CustomScrollbar m_scrobScrollBar;
        private Label m_txtTotal;
        private ToolStripMenuItem tStripClear;
        private ImageList imageList1;
        private GroupBox groupBox2;
        /// <summary>
        /// Condition list. Each item's Text is the readable description, subitem 1 the SQL fragment
        /// and subitem 2 the field's full description. Its Tag is the clsDataSearch holding the
        /// panel state. The item order must match the order of values in m_arlParamList.
        /// </summary>
        private ListView m_lstContion;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tStripDelete;
        private ToolStripMenuItem tStripUpdate;
        private GroupBox groupBox1;
        private Panel m_pnlDate;
        private Label label6;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpEndDate;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpStartdDate;
        private Label label4;
        private ComboBox m_cboDateCondition;
        private Label label5;
        private Panel m_pnlString;
        private ComboBox m_cboStringCondition;
        private Label label1;
        private Panel m_pnlData;
        private TextBox m_txtEnd;
        private Label m_lblRange;
        private TextBox m_txtStart;
        private ComboBox m_cboDataCondition;
        private Label label2;
        /// <summary>
        /// Exactly one of the five input panels (string, number, date, yes/no, disease) is made
        /// visible by m_tvwInhabitant_AfterSelect. m_mthCondition decides which kind of condition
        /// to build by testing their Visible flags in turn.
        /// </summary>
        internal Panel m_pnlBool;
        internal RadioButton m_radTrue;
        internal RadioButton m_radFalse;
        private Label label7;
        private GroupBox groupBox3;
        private Button m_btnSelect;
        private Button m_btnClearCondition;
        private Button m_btnAddCondition;
        private GroupBox groupBox4;
        /// <summary>
        /// Result grid. Its columns come from the designer or from the XML config, and the
        /// context-menu handlers read subitems by position.
        /// </summary>
        internal ListView m_lvResult;
        private ColumnHeader colIdcardNo;
        private ColumnHeader colSex;
        private ColumnHeader colBirthday;
        private ColumnHeader colNation;
        private ColumnHeader colDocCreator;
        private ColumnHeader colCreateDate;
        private Label m_lblMoveOut;
        private Label m_lblDeath;
        /// <summary>
        /// Field tree. Root nodes have no Tag; only child nodes carry a clsDataSearchesType and can
        /// produce a condition.
        /// </summary>
        internal TreeView m_tvwInhabitant;
        private ColumnHeader colHomeAddress;
        private ColumnHeader colInhabitant;
        private ColumnHeader colFamilyCode;
        private Button m_cmdExit;
        private ContextMenuStrip m_cmMemu;
        private ToolStripMenuItem m_cmdRecord;
        private ToolStripMenuItem m_cmdInhabitant;
        private ToolStripMenuItem m_cmdFamily;
        private ToolStripMenuItem m_cmdChildAndWoman;
        private ToolStripMenuItem m_cmdChildChecked;
        private ToolStripMenuItem m_cmdWoman;
        private ToolStripMenuItem m_cmdPagWoman;
        private ToolStripMenuItem m_cmdChroses;
        private ToolStripMenuItem m_cmdImmunity;
        private ToolStripMenuItem m_cmdChildDeath;
        private ColumnHeader colPhoneNumber;
        internal Panel m_pnlChronic;
        private Label label3;
        /// <summary>
        /// Disease picker. GetListDataSource returns the controller's m_dtbChronic, and its Value
        /// becomes the parameter for a 所患疾病 condition.
        /// </summary>
        internal txtListView m_txtChronic;
        private Button m_btnExport;
        private ToolStripMenuItem m_cmdConfig;
        private ToolStripMenuItem m_cmdInhabitantDieProve;
        private ColumnHeader colLinkManName;
        private ColumnHeader colLinkManPhone;
        private ColumnHeader colArchivesstatus;
        /// <summary>
        /// Record-status choices. m_mthCondition maps the chosen text to an integer by name, not by
        /// position in this list.
        /// </summary>
        private ComboBox m_cboDAZT;
        private Label labDAZT;
        private ColumnHeader colCommunityname;
        private ColumnHeader colHomephone;
        private ColumnHeader colName;
        /// <summary>
        /// Dictionary picker for string fields. Its rows come from m_dtTempDictSet, filtered per
        /// field in m_mthFillQueryCondition.
        /// </summary>
        private txtListView m_txtContent;
        private RadioButton m_radNotIn;
        /// <summary>
        /// With 或 checked, m_btnSelect_Click joins the non-status conditions with OR instead of
        /// AND.
        /// </summary>
        private RadioButton m_radOr;
        private RadioButton m_radAnd;
        private Panel m_pnlScrollBarBg;

        #region 构　　造
        /// <summary>
        /// 构造方法
        /// </summary>
        public ctlInhabitantIntegrateSelect()
        {
            #region 获取配置文件
            // Reads the column config before InitializeComponent. This call only fills fields and
            // out values and touches no control, so it can run before the controls exist.
            m_mthGetXmlConfig(true, out m_strConfigSQL, out m_objConfigItem);
            #endregion
            InitializeComponent();

            // The sorter must be attached before the first ColumnClick, because that handler reads
            // lvwColumnSorter without a null check.
            lvwColumnSorter = new ListViewColumnSorter();
            m_lvResult.ListViewItemSorter = lvwColumnSorter;
            #region 列表显示构造
            // The designer's default columns are replaced only when the config yielded at least
            // one item. A null or empty list keeps them.
            if (m_objConfigItem != null && m_objConfigItem.Count > 0)
            {
                m_mthConfigListViewItem(m_objConfigItem);
            }
            #endregion
            // The controller must exist before m_mthLoadTreeView, because every node Tag there is
            // produced by m_objController.m_objGetDateSearchesType.
            m_objController = new clsCtl_InhabitantIntegratedSelect(this);
            // Building the tree selects its first field, which raises AfterSelect and sets up the
            // matching input panel before the control is shown.
            m_mthLoadTreeView ();
        }
        #endregion
        #region IWorkItem 成员
        /// <summary>
        /// Activation needs no work for this control.
        /// </summary>
        public void Activate()
        {}
        /// <summary>
        /// Clear, Delete, Print and Save all throw; the host must not call them on this work item.
        /// </summary>
        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Assumes the control sits on a form: FindForm returns null otherwise. It detaches itself
        /// from that form's Controls before disposing, so the form never keeps a disposed child.
        /// </summary>
        public void Exit()
        {
            // 获得父容器
            Form frm = this.FindForm();
            // 将页面从父容器容器中移除。
            frm.Controls.Remove(this);
            // 释放资源
            this.Dispose();
        }

        /// <summary>
        /// The host identifies the work item by the control's Name, set to
        /// ctlInhabitantIntegrateSelect in InitializeComponent.
        /// </summary>
        public string ItemName { get { return this.Name; } }
        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public void Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// The title comes from AccessibleDescription, which InitializeComponent sets to 综合查询.
        /// </summary>
        public string Title
        {
            get
            {
                return this.AccessibleDescription;
            }
        }
        #endregion
        /// <summary>
        /// Key presses passed in by the host are ignored.
        /// </summary>
        public void onKeyDown(KeyEventArgs e) { }
        #region 初始化函数
        #region  初始化修改过的txtListView
        /// <summary>
        /// 疾病选择控件初始化
        /// </summary>
        private void m_mthInitTextListview()
        {
            #region 字典选择控件初始化
            // Two drop-down columns for the disease picker: code bound to dictseqid_chr (width 60)
            // and disease name bound to dictname_vchr (width 140). Field names must match the
            // columns of the controller's m_dtbChronic.
            clsColumns_VO[] p_objFillInfo = new clsColumns_VO[]
            {
                new clsColumns_VO("编码", "dictseqid_chr", HorizontalAlignment.Left, 60),
                new clsColumns_VO("疾病名称", "dictname_vchr", HorizontalAlignment.Left, 140)
            };

            // Called once from the Load handler, after the controller has loaded its dictionaries.
            m_txtChronic.m_mthInitListView(p_objFillInfo);
            #endregion
        }
        /// <summary>
        /// 公用字典显示表列初始化
        /// </summary>
        private void m_mthInitDictInfo()
        {
            #region  显示列初始化
            // Same two columns as the disease picker, but with a wider name column. It runs at
            // most once, guarded by m_blnInit in m_mthFillQueryCondition.
            clsColumns_VO[] p_objFillInfo = new clsColumns_VO[]
            {
                new clsColumns_VO("编码", "dictseqid_chr", HorizontalAlignment.Left, 60),
                new clsColumns_VO("名称", "dictname_vchr", HorizontalAlignment.Left, 170)
            };
            m_txtContent.m_mthInitListView(p_objFillInfo);
            #endregion
        }

        //GetListDataSource 事件的执行方法
        private DataTable m_txtChronic_GetListDataSource()
        {
            // Returns the controller's table as it stands, or null before it has been loaded, in
            // which case the picker gets no rows.
            if (m_objController.m_dtbChronic == null) return null;
            return m_objController.m_dtbChronic;
        }

        #endregion
        #endregion

        /// <summary>
        /// 加载树结构
        /// </summary>
        private void m_mthLoadTreeView()
        {
            // Root node for the resident-record fields. Image index 1 is used for both normal and
            // selected states.
            TreeNode trei = new TreeNode("居民健康档案", 1, 1);

            // The array has exactly 41 slots, one per statement below, and i is pre-incremented so
            // the first node lands at index 0. Adding or removing a field means changing this
            // size, or indexing goes out of range or a slot stays null.
            TreeNode[] trei2 = new TreeNode[41]; int i = -1;
            #region
            // Each Tag records the table, a "group<<label" description, the qualified column used
            // in SQL, and a data type (string, int, date, bool or Chronic) that picks the input
            // panel. m_strGetDesc later keeps only the label after the last '<'.
            trei2[++i] = new TreeNode("所在社区", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_community", "居民健康档案<<所在社区", "y.communityname_vchr", "string");
            trei2[++i] = new TreeNode("居民编号", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<居民编号", "i.inhabitantcode_chr", "string");
            trei2[++i] = new TreeNode("家庭编号", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<家庭编号", "i.familycode_chr", "string");
            trei2[++i] = new TreeNode("居民姓名", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_patient", "居民健康档案<<居民姓名", "p.lastname_vchr", "string");
            trei2[++i] = new TreeNode("诊疗卡号", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<诊疗卡号", "i.patientcardid_chr", "string");
            trei2[++i] = new TreeNode("性别", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_patient", "居民健康档案<<性别", "p.sex_chr", "string");
            trei2[++i] = new TreeNode("出生日期", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_patient", "居民健康档案<<出生日期", "p.birth_dat", "date");
            // 年龄 (age) reuses p.birth_dat with type "int", so it gets the numeric panel.
            // m_mthCondition turns the typed age into month offsets against the birth date.
            trei2[++i] = new TreeNode("年龄", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_patient", "居民健康档案<<年龄", "p.birth_dat", "int");
            trei2[++i] = new TreeNode("国籍", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_patient", "居民健康档案<<国籍", "p.nationality_vchr", "string");
            trei2[++i] = new TreeNode("民族", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_patient", "居民健康档案<<民族", "p.race_vchr", "string");
            trei2[++i] = new TreeNode("身份证号", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_patient", "居民健康档案<<身份证号", "p.idcard_chr", "string");
            trei2[++i] = new TreeNode("工作单位", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_patient", "居民健康档案<<工作单位", "p.employer_vchr", "string");
            trei2[++i] = new TreeNode("参加工作日期", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<参加工作日期", "i.workdate_dat", "date");
            trei2[++i] = new TreeNode("本人电话", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_patient", "居民健康档案<<本人电话", "p.homephone_vchr", "string");
            trei2[++i] = new TreeNode("家庭电话", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<家庭电话", "i.homephone_vchr", "string");
            trei2[++i] = new TreeNode("联系人姓名", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_patient", "居民健康档案<<联系人姓名", "p.contactpersonlastname_vchr", "string");
            trei2[++i] = new TreeNode("联系人电话", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_patient", "居民健康档案<<联系人电话", "p.contactpersonphone_vchr", "string");
            trei2[++i] = new TreeNode("常住类型", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<常住类型", "i.residenttype_vchr", "string");
            trei2[++i] = new TreeNode("血型", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_patient", "居民健康档案<<血型", "p.bloodtype_chr", "string");
            trei2[++i] = new TreeNode("RH阴性", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<RH阴性", "i.rhfeminine_vchr", "string");
            trei2[++i] = new TreeNode("文化程度", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<文化程度", "i.culture_vchr", "string");
            trei2[++i] = new TreeNode("职业", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_patient", "居民健康档案<<职业", "p.occupation_vchr", "string");
            trei2[++i] = new TreeNode("婚姻状况", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_patient", "居民健康档案<<婚姻状况", "p.married_chr", "string");
            trei2[++i] = new TreeNode("家庭地址", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_patient", "居民健康档案<<家庭地址", "p.homeaddress_vchr", "string");
            trei2[++i] = new TreeNode("电子邮箱", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_patient", "居民健康档案<<电子邮箱", "p.email_vchr", "string");
            trei2[++i] = new TreeNode("邮政编码", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_patient", "居民健康档案<<邮政编码", "p.homepc_chr", "string");
            trei2[++i] = new TreeNode("医费承担", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<医费承担", "i.paytype_vchr", "string");
            trei2[++i] = new TreeNode("遗传病史", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<遗传病史", "i.geneticdiseasehistory_vchr", "string");
            trei2[++i] = new TreeNode("残疾情况", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<残疾情况", "i.deformitycase_vchr", "string");
            // This yes/no field uses i.communitycode_chr. m_mthCondition special-cases that column
            // and compares it with a blank string rather than 1/0.
            trei2[++i] = new TreeNode("是否迁出", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<是否迁出", "i.communitycode_chr", "bool");
            // Same column as the 档案状态 node below, but as a yes/no field, so m_mthCondition
            // compares it with "1" or "0".
            trei2[++i] = new TreeNode("是否死亡", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<是否死亡", "i.archivesstatus_int", "bool");
            trei2[++i] = new TreeNode("死亡日期", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<死亡日期", "i.deathdate_dat", "date");
            // 建档医生 and 修改医生 both point at e.lastname_vchr, so either node yields the same SQL
            // fragment and differs only in its description.
            trei2[++i] = new TreeNode("建档医生", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_employee", "居民健康档案<<建档医生", "e.lastname_vchr", "string");
            trei2[++i] = new TreeNode("修改医生", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_bse_employee", "居民健康档案<<修改医生", "e.lastname_vchr", "string");
            trei2[++i] = new TreeNode("建档日期", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<建档日期", "i.createdate_dat", "date");
            trei2[++i] = new TreeNode("修改日期", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<修改日期", "i.modifydate_dat", "date");
            trei2[++i] = new TreeNode("村居", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<村居", "p.villageaddress_vchr", "string");
            trei2[++i] = new TreeNode("科室", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<科室", "b.deptname_vchr", "string");
            // complete_int is special-cased in m_mthCondition: 是 maps to "2" and 否 maps to "1".
            trei2[++i] = new TreeNode("是否完善", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<是否完善", "i.complete_int", "bool");
            // Typed as string, but AfterSelect sees 档案状态 in the description and shows the status
            // combo instead of the free-text picker.
            trei2[++i] = new TreeNode("档案状态", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<档案状态", "i.archivesstatus_int", "string");
            trei2[++i] = new TreeNode("平安钟", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_inhabitantrecord_new", "居民健康档案<<平安钟", "i.pingzhong_int", "bool");
            #endregion
            // The first group is attached and expanded here, so NextVisibleNode at the end
            // resolves to its first child.
            trei.Nodes.AddRange(trei2); m_tvwInhabitant.Nodes.Add(trei); trei.ExpandAll();

            // Second group: main health problems, built the same way with a fresh two-slot array.
            trei = new TreeNode("主要健康问题", 1, 1);
            trei2 = new TreeNode[2];
            i = -1;
            // The field string carries its own predicate, "m.status_int = 1 and m.chroniceid_int".
            // m_btnSelect_Click spots m.chroniceid_int and rewrites alias m to a numbered alias
            // for each disease condition.
            trei2[++i] = new TreeNode("所患疾病", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_chronicemain", "主要健康问题<<所患疾病", "m.status_int = 1 and  m.chroniceid_int", "Chronic");
            // Start date of a chronic record. m_btnSelect_Click may redirect this fragment from
            // m.startdate_dat to d.fristdate_dat when a 精神病 condition is present.
            trei2[++i] = new TreeNode("开始时间", 1, 3); trei2[i].Tag = m_objController.m_objGetDateSearchesType("t_cs_chronicemain", "主要健康问题<<开始时间", "m.startdate_dat", "date");
            trei.Nodes.AddRange(trei2); m_tvwInhabitant.Nodes.Add(trei); trei.ExpandAll();
            // The first visible node after the expanded root is 所在社区. Selecting it raises
            // AfterSelect and sets up the string panel.
            m_tvwInhabitant.SelectedNode = m_tvwInhabitant.Nodes[0].NextVisibleNode;
        }
        //改变查询的条件
        private void m_tvwInhabitant_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Root nodes have no Tag, so the cast yields null and the handler returns, leaving the
            // current panel as it was.
            clsDataSearchesType p_objSelectedNode = m_tvwInhabitant.SelectedNode.Tag as clsDataSearchesType;
            if (p_objSelectedNode == null) return;

                // 清空控件
                m_cboDataCondition.Text = "";

                // All inputs are cleared so that values typed for the previous field are never
                // carried into a condition for the new one.
                m_cboDateCondition.Text = "";
                m_cboStringCondition.Text = "";
                m_txtContent.Text = "";
                m_txtStart.Text = "";
                m_txtEnd.Text = "";
                m_txtChronic.Text = "";
                // The date pickers get their masked blank text rather than an empty string.
                m_dtpStartdDate.Text = "    年  月  日";
                m_dtpEndDate.Text = "    年  月  日";
                // Loads the dictionary rows for the newly selected field into m_dtTempDictSet
                // before the panel is chosen.
                m_mthFillQueryCondition();

                // The descriptor's data type decides which single panel is visible; m_mthCondition
                // later builds the condition from whichever panel that is.
                if (p_objSelectedNode.m_strDataType == "string")
                {
                    //如果是档案状态，则显示档案状态选择框
                    if (p_objSelectedNode.m_strTableFieldDesc.Contains("档案状态"))
                    {
                        this.m_cboDAZT.Visible = true;
                        // Index 0 is 在册, so a status condition always starts with a value.
                        this.m_cboDAZT.SelectedIndex = 0;
                        this.labDAZT.Visible = true;
                        this.m_txtContent.Visible = false;

                        m_cboStringCondition.Items.Clear();
                        m_cboStringCondition.Items.Add("内容是");
                    }
                    else
                    {
                        // Any other string field gets the free-text dictionary picker and the full
                        // list of five text operators.
                        this.m_cboDAZT.Visible = false;
                        this.labDAZT.Visible = false;
                        this.m_txtContent.Visible = true;

                        m_cboStringCondition.Items.Clear();
                        m_cboStringCondition.Items.Add("内容是");
                        m_cboStringCondition.Items.Add("内容开头是");
                        m_cboStringCondition.Items.Add("内容包含");
                        m_cboStringCondition.Items.Add("内容结尾是");
                        m_cboStringCondition.Items.Add("不包含");

                    }
                    m_pnlData.Visible = false;
                    m_pnlString.Visible = true;
                    m_pnlDate.Visible = false;
                    m_pnlBool.Visible = false;
                    m_pnlChronic.Visible = false;
                    // Always true after the Add calls above. It selects the first operator, 内容是,
                    // so an equality test is the default.
                    if (m_cboStringCondition.Items.Count > 0)
                    {
                        m_cboStringCondition.SelectedIndex = 0;
                        m_txtContent.Focus();
                    }
                }

                else if (p_objSelectedNode.m_strDataType == "int")
                {
                    // No operator is preselected on the numeric panel. Until the user picks one,
                    // m_mthCondition shows its "incomplete" message and adds nothing.
                    m_pnlData.Visible = true;
                    m_pnlString.Visible = false;
                    m_pnlDate.Visible = false;
                    m_pnlBool.Visible = false;
                    m_pnlChronic.Visible = false;
                }
                else if (p_objSelectedNode.m_strDataType == "date")
                {
                    m_pnlData.Visible = false;
                    m_pnlString.Visible = false;
                    // Selecting index 0 (日期是, a single day) normally hides the end-date picker
                    // through m_cboDateCondition_SelectedIndexChanged.
                    m_pnlDate.Visible = true;
                    m_pnlBool.Visible = false;
                    m_pnlChronic.Visible = false;
                    if (m_cboDateCondition.Items.Count > 0)
                    {
                        m_cboDateCondition.SelectedIndex = 0;
                        m_dtpStartdDate.Focus();
                    }
                }
                else if (p_objSelectedNode.m_strDataType == "bool")
                {
                    m_pnlData.Visible = false;
                    m_pnlString.Visible = false;
                    m_pnlDate.Visible = false;
                    // The yes/no panel opens with 是 checked, as set in InitializeComponent.
                    m_pnlBool.Visible = true;
                    m_pnlChronic.Visible = false;
                    if (m_cboDateCondition.Items.Count > 0)
                    {
                        m_cboDateCondition.SelectedIndex = 0;
                        m_dtpStartdDate.Focus();
                    }
                }
                else if (p_objSelectedNode.m_strDataType == "Chronic")
                {
                    m_pnlData.Visible = false;
                    m_pnlString.Visible = false;
                    m_pnlDate.Visible = false;
                    m_pnlBool.Visible = false;
                    // The disease panel draws its choices from the controller's m_dtbChronic
                    // through m_txtChronic_GetListDataSource.
                    m_pnlChronic.Visible = true;
                }
        }
        /// <summary>
        /// 为查询条件添加数据
        /// </summary>
        private void m_mthFillQueryCondition()
        {
            // Runs only once the controller's dictionary table is loaded and has rows. Otherwise
            // only the focus call at the end happens.
            if (m_objController.m_dtDictSet != null && m_objController.m_dtDictSet.Rows.Count > 0)
            {
                clsDataSearchesType p_objSelectedNode;
                // Called from AfterSelect, so SelectedNode is the node just chosen. A root node
                // returns here.
                p_objSelectedNode = m_tvwInhabitant.SelectedNode.Tag as clsDataSearchesType;
                if (p_objSelectedNode == null)
                {
                    return;
                }
                // Clear empties the previous table in place. Because m_txtContent may still hold
                // it as its data source, that drop-down is empty until a new table is assigned.
                if (m_dtTempDictSet != null)
                {
                    m_dtTempDictSet.Clear();
                }
                // The first matching label in this chain wins. Each branch filters the
                // controller's dictionary view by one dictkind_chr value and copies the matching
                // rows with ToTable into m_dtTempDictSet.
                if (p_objSelectedNode.m_strTableFieldDesc.Contains("性别"))
                {
                    // The RowFilter stays on the controller's DefaultView after this method, so
                    // any other reader of that view sees the last filter applied.
                    m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 12";
                    m_dtTempDictSet = m_objController.m_dtDictSet.DefaultView.ToTable();
                    // The first dictionary field only sets up the drop-down columns. Its rows
                    // reach m_txtContent later through GetListDataSource or the Click handler,
                    // because this branch does not assign m_dtbDataSourse.
                    if (m_dtTempDictSet != null && !m_blnInit)
                    {
                        m_blnInit = true;
                        m_mthInitDictInfo();
                    }
                    else if (m_dtTempDictSet != null && m_blnInit)
                        m_txtContent.m_dtbDataSourse = m_dtTempDictSet;
                }
                else if (p_objSelectedNode.m_strTableFieldDesc.Contains("国籍"))
                {
                    // Same pattern for the other dictionary-backed fields. Only the dictkind_chr
                    // value in the filter differs between branches.
                    m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 6093";
                    m_dtTempDictSet = m_objController.m_dtDictSet.DefaultView.ToTable();
                    if (m_dtTempDictSet != null && !m_blnInit)
                    {
                        m_blnInit = true;
                        m_mthInitDictInfo();
                    }
                    else if (m_dtTempDictSet != null && m_blnInit)
                        m_txtContent.m_dtbDataSourse = m_dtTempDictSet;
                }
                else if (p_objSelectedNode.m_strTableFieldDesc.Contains("民族"))
                {
                    m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 14";
                    m_dtTempDictSet = m_objController.m_dtDictSet.DefaultView.ToTable();
                    if (m_dtTempDictSet != null && !m_blnInit)
                    {
                        m_blnInit = true;
                        m_mthInitDictInfo();
                    }
                    else if (m_dtTempDictSet != null && m_blnInit)
                        m_txtContent.m_dtbDataSourse = m_dtTempDictSet;

                }
                else if (p_objSelectedNode.m_strTableFieldDesc.Contains("工作单位"))
                {
                    m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 25";
                    m_dtTempDictSet = m_objController.m_dtDictSet.DefaultView.ToTable();
                    if (m_dtTempDictSet != null && !m_blnInit)
                    {
                        m_blnInit = true;
                        m_mthInitDictInfo();
                    }
                    else if (m_dtTempDictSet != null && m_blnInit)
                        m_txtContent.m_dtbDataSourse = m_dtTempDictSet;
                }
                else if (p_objSelectedNode.m_strTableFieldDesc.Contains("常住类型"))
                {
                    m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 6073";
                    m_dtTempDictSet = m_objController.m_dtDictSet.DefaultView.ToTable();
                    if (m_dtTempDictSet != null && !m_blnInit)
                    {
                        m_blnInit = true;
                        m_mthInitDictInfo();
                    }
                    else if (m_dtTempDictSet != null && m_blnInit)
                        m_txtContent.m_dtbDataSourse = m_dtTempDictSet;
                }
                else if (p_objSelectedNode.m_strTableFieldDesc.Contains("血型"))
                {
                    m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 18";
                    m_dtTempDictSet = m_objController.m_dtDictSet.DefaultView.ToTable();
                    if (m_dtTempDictSet != null && !m_blnInit)
                    {
                        m_blnInit = true;
                        m_mthInitDictInfo();
                    }
                    else if (m_dtTempDictSet != null && m_blnInit)
                        m_txtContent.m_dtbDataSourse = m_dtTempDictSet;
                }
                else if (p_objSelectedNode.m_strTableFieldDesc.Contains("RH阴性"))
                {
                    m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 6076";
                    m_dtTempDictSet = m_objController.m_dtDictSet.DefaultView.ToTable();
                    if (m_dtTempDictSet != null && !m_blnInit)
                    {
                        m_blnInit = true;
                        m_mthInitDictInfo();
                    }
                    else if (m_dtTempDictSet != null && m_blnInit)
                        m_txtContent.m_dtbDataSourse = m_dtTempDictSet;
                }
                else if (p_objSelectedNode.m_strTableFieldDesc.Contains("文化程度"))
                {
                    m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 16";
                    m_dtTempDictSet = m_objController.m_dtDictSet.DefaultView.ToTable();
                    if (m_dtTempDictSet != null && !m_blnInit)
                    {
                        m_blnInit = true;
                        m_mthInitDictInfo();
                    }
                    else if (m_dtTempDictSet != null && m_blnInit)
                        m_txtContent.m_dtbDataSourse = m_dtTempDictSet;
                }
                else if (p_objSelectedNode.m_strTableFieldDesc.Contains("职业"))
                {
                    m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 17";
                    m_dtTempDictSet = m_objController.m_dtDictSet.DefaultView.ToTable();
                    if (m_dtTempDictSet != null && !m_blnInit)
                    {
                        m_blnInit = true;
                        m_mthInitDictInfo();
                    }
                    else if (m_dtTempDictSet != null && m_blnInit)
                        m_txtContent.m_dtbDataSourse = m_dtTempDictSet;
                }
                else if (p_objSelectedNode.m_strTableFieldDesc.Contains("婚姻状况"))
                {
                    m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 20";
                    m_dtTempDictSet = m_objController.m_dtDictSet.DefaultView.ToTable();
                    if (m_dtTempDictSet != null && !m_blnInit)
                    {
                        m_blnInit = true;
                        m_mthInitDictInfo();
                    }
                    else if (m_dtTempDictSet != null && m_blnInit)
                        m_txtContent.m_dtbDataSourse = m_dtTempDictSet;
                }
                else if (p_objSelectedNode.m_strTableFieldDesc.Contains("医费承担"))
                {
                    m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 19";
                    m_dtTempDictSet = m_objController.m_dtDictSet.DefaultView.ToTable();
                    if (m_dtTempDictSet != null && !m_blnInit)
                    {
                        m_blnInit = true;
                        m_mthInitDictInfo();
                    }
                    else if (m_dtTempDictSet != null && m_blnInit)
                        m_txtContent.m_dtbDataSourse = m_dtTempDictSet;
                }
                else if (p_objSelectedNode.m_strTableFieldDesc.Contains("残疾情况"))
                {
                    m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 6098";
                    m_dtTempDictSet = m_objController.m_dtDictSet.DefaultView.ToTable();
                    if (m_dtTempDictSet != null && !m_blnInit)
                    {
                        m_blnInit = true;
                        m_mthInitDictInfo();
                    }
                    else if (m_dtTempDictSet != null && m_blnInit)
                        m_txtContent.m_dtbDataSourse = m_dtTempDictSet;
                }
                else
                {
                    // Fields with no dictionary turn off the pop-up on focus, so typing free text
                    // does not open an empty list.
                    m_txtContent.m_blnFocuseShow = false;
                }
            }
            // Focus moves to the text picker even when the string panel is not the one about to be
            // shown.
            m_txtContent.Focus();
        }
        private void m_cboDateCondition_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 1 is 范围 (range), the second item in the designer list. Only a range shows the
            // end-date picker and its labels.
            if (m_cboDateCondition.SelectedIndex == 1)
            {
                this.m_dtpEndDate.Visible = true;
                label6.Visible = true;
                label4.Visible = true;
            }
            else
            {
                this.m_dtpEndDate.Visible = false;
                label6.Visible = false;
                label4.Visible = false;
            }
        }

        private void m_cboDataCondition_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 1 is 范围 here too. A range shows the second number box and the "~" label, and
            // m_mthCondition reads m_txtEnd.Visible to choose between one and two values.
            if (m_cboDataCondition.SelectedIndex == 1)
            {
                m_txtEnd.Visible = true;
                m_lblRange.Visible = true;
            }
            else
            {
                m_txtEnd.Visible = false;
                m_lblRange.Visible = false;
            }
        }
        /// <summary>
        /// 获得描述内容
        /// </summary>
        /// <param name="strDesc"></param>
        /// <returns></returns>
        private string m_strGetDesc(string strDesc)
        {
            // The last '<' is the second character of "<<". For example "居民健康档案<<年龄" gives "年龄". A
            // string without '<' gives -1 + 1 = 0, so the whole string is returned.
            int intIndex = strDesc.LastIndexOf('<');
            return strDesc.Substring(intIndex + 1);
        }
        //检查查询条件是否已经存在
        private bool isExists(ListView p_lstCondition, ListViewItem p_lvwCondition)
        {
            // Duplicates are detected by readable description only. Adding "性别 等于男" twice keeps a
            // single item, so its parameter is appended only once.
            for (int i = 0; i < p_lstCondition.Items.Count; i++)
            {
                if (p_lstCondition.Items[i].Text == p_lvwCondition.Text)
                {
                    return true;
                }
            }
            return false;

        }

        #region 条件列表构造
        private void m_btnAddCondition_Click(object sender, System.EventArgs e)
        {
            // Nothing can be added until a tree node is selected.
            if (m_tvwInhabitant.SelectedNode == null)
            {
                return;
            }
            ListViewItem m_lvwItem;
            // Root nodes have a null Tag, so the cast gives null and the check below returns.
            clsDataSearchesType p_TreeViewTag = (clsDataSearchesType)m_tvwInhabitant.SelectedNode.Tag;
            clsDataSearch p_objDataSearch = new clsDataSearch();
            if (p_TreeViewTag == null)
            {
                return;
            }
            // Only the dates of four fields are validated up front; see m_blnCheckCondition.
            if (m_blnCheckCondition())
            {
                string m_strKey = p_TreeViewTag.m_strTableFieldDesc;
                // Reduces "group<<label" to the label. m_mthCondition compares it with literals
                // such as 档案状态 and 年龄.
                m_strKey = m_strGetDesc(m_strKey);
                string m_strField = p_TreeViewTag.m_strFieldName;

                string m_strSql = "";
                string m_strChineSql = "";
                // Slot 0 holds the single value. Slot 1 stays null except for ranges, the
                // single-day date test and age equality, which need two placeholders.
                object[] m_strParamArr = new object[2];
                m_mthCondition(m_strField, ref m_strSql, ref m_strParamArr, m_strKey, ref m_strChineSql, ref p_objDataSearch);
                // The shared parameter list is created lazily on the first add.
                if (m_objController.m_arlParamList == null) m_objController.m_arlParamList = new ArrayList();
                // m_mthCondition leaves the fragment and the description empty when it has shown
                // its "incomplete" message, so such input adds no item and no parameter.
                if (!((m_strSql == string.Empty || m_strSql == "") || (m_strSql == null) || (m_strChineSql == string.Empty || m_strChineSql == "") || (m_strChineSql == null)))
                {
                    // Column layout used by the query: description, SQL fragment, full field
                    // description. The Tag keeps the panel state for m_mthShowAndFillControl.
                    m_lvwItem = new ListViewItem(new string[] { m_strChineSql, m_strSql, p_TreeViewTag.m_strTableFieldDesc });
                    m_lvwItem.Tag = p_objDataSearch;
                    // Parameters are appended only when the item is really added. This keeps
                    // m_arlParamList in step with the list's ? placeholders, one or two values per
                    // item in item order.
                    if (!isExists(this.m_lstContion, m_lvwItem))
                    {
                        this.m_lstContion.Items.Add(m_lvwItem);
                        m_objController.m_arlParamList.Add(m_strParamArr[0]);
                        // A second value is appended only when m_mthCondition filled slot 1.
                        if (m_strParamArr[1] != null) m_objController.m_arlParamList.Add(m_strParamArr[1]);
                    }
                }

            }
            else
                MessageBox.Show("所输入的条件不符合要求，条件不被接纳，请按要求输入条件。", "居民综合查询", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        //对日期条件进行验证，不合格返回false
        private bool m_blnCheckCondition()
        {
            // Only these four node texts get their dates checked here. Other date fields pass this
            // check and are converted later in m_mthCondition.
            if (m_tvwInhabitant.SelectedNode.Text == "出生日期" || m_tvwInhabitant.SelectedNode.Text == "建档日期" || m_tvwInhabitant.SelectedNode.Text == "死亡日期" || m_tvwInhabitant.SelectedNode.Text == "修改日期")
            {
                // Flag 1 means "must parse as DateTime". The start date is always required.
                if (!m_blnCanChange(m_dtpStartdDate.Text, 1)) { return false; }
                // The end date is checked only when the operator is 范围 (range).
                if (m_cboDateCondition.Text == "范围") if (!m_blnCanChange(m_dtpEndDate.Text, 1)) { return false; }
                return true;
            }
            else { return true; }
        }

        //判断是否可以将p_strCondition转换为所需类型
        private bool m_blnCanChange(string p_strCondition, int p_intFlag)
        {
            // Flag 0 tests for a number, flag 1 for a date. Any other flag returns false.
            if (p_intFlag == 0)
            {
                double m_dblCondition;
                return double.TryParse(p_strCondition, out m_dblCondition);
            }
            else if (p_intFlag == 1)
            {
                DateTime m_dtmCondition;
                return DateTime.TryParse(p_strCondition, out m_dtmCondition);
            }
            return false;
        }

        /// <summary>
        /// Builds one condition from whichever panel is visible, checking string, date, number,
        /// yes/no, disease in that order. It appends to strSql, fills the parameter slots and the
        /// description, and records the panel state in m_objSearch. On incomplete input it shows a
        /// message and leaves strSql and m_strChineSql empty, so the caller drops the condition.
        /// </summary>
        private void m_mthCondition(string m_strField, ref string strSql, ref object[] p_objParamArr, string m_strChineField, ref string m_strChineSql, ref clsDataSearch m_objSearch)
        {
            // Placeholder for slot 0; every completed branch below replaces it with the real
            // value.
            p_objParamArr[0] = new object();
            if (m_pnlString.Visible)
            {
                if (!string.IsNullOrEmpty(m_cboStringCondition.Text))
                {

                    // Record status is matched against the whole label and uses the status combo
                    // instead of the text picker.
                    if (m_strChineField == "档案状态")
                    {
                        if (!string.IsNullOrEmpty(m_cboDAZT.Text))
                        {
                            m_objSearch.m_strPanelName = m_pnlString.Name;
                            m_objSearch.m_strComboxName = m_cboStringCondition.Name;
                            m_objSearch.m_strComboxContent = m_cboStringCondition.Text;
                            m_objSearch.m_strText1 = m_cboDAZT.Text;
                            strSql += m_strField + " = ? ";
                            // The text is mapped to an integer by name: 在册 0, 死亡 1, 迁出 2, 注销 3, 空挂
                            // 4. Choosing 死亡 gives "i.archivesstatus_int = ?" with value 1. Text
                            // matching none of these leaves slot 0 as the placeholder object.
                            if (m_cboDAZT.Text.Trim() == "在册")
                                p_objParamArr[0] = 0;
                            else if (m_cboDAZT.Text.Trim() == "死亡")
                                p_objParamArr[0] = 1;
                            else if (m_cboDAZT.Text.Trim() == "迁出")
                                p_objParamArr[0] = 2;
                            else if (m_cboDAZT.Text.Trim() == "注销")
                                p_objParamArr[0] = 3;
                            else if (m_cboDAZT.Text.Trim() == "空挂")
                                p_objParamArr[0] = 4;

                            m_strChineSql = m_strChineField + " 等于" + m_cboDAZT.Text;
                        }
                        else
                        {
                            MessageBox.Show("请将内容填写完整");
                        }

                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(m_txtContent.Text))
                        {
                            m_objSearch.m_strPanelName = m_pnlString.Name;
                            m_objSearch.m_strComboxName = m_cboStringCondition.Name;
                            m_objSearch.m_strComboxContent = m_cboStringCondition.Text;
                            m_objSearch.m_strText1 = m_txtContent.Text;
                            // The wildcard goes into the parameter, not the SQL, so each fragment
                            // keeps a single ?. For example 内容包含 with "张" yields "p.lastname_vchr
                            // like ?" and the value "%张%".
                            switch (m_cboStringCondition.Text)
                            {
                                case "内容是":
                                        strSql += m_strField + " = ? ";
                                    p_objParamArr[0] = m_txtContent.Text;
                                    m_strChineSql = m_strChineField + " 等于" + m_txtContent.Text;
                                    break;
                                case "内容开头是":
                                        strSql += m_strField + " like ? ";
                                    p_objParamArr[0] = m_txtContent.Text + "%";
                                    m_strChineSql = m_strChineField + " 内容开头是" + m_txtContent.Text;
                                    break;
                                case "内容包含":
                                        strSql += m_strField + " like ? ";
                                    p_objParamArr[0] = "%" + m_txtContent.Text + "%";
                                    m_strChineSql = m_strChineField + " 内容包含" + m_txtContent.Text;
                                    break;
                                case "内容结尾是":
                                        strSql += m_strField + " like ? ";
                                    p_objParamArr[0] = "%" + m_txtContent.Text;
                                    m_strChineSql = m_strChineField + " 内容结尾是" + m_txtContent.Text;
                                    break;
                                case "不包含":
                                        // Emits "not in ?" with the typed text as the single
                                        // value.
                                        strSql += m_strField + " not in ? ";
                                    p_objParamArr[0] = m_txtContent.Text;
                                    m_strChineSql = m_strChineField + " 不包含" + m_txtContent.Text;
                                    break;
                            }
                        }
                        else
                        {
                            MessageBox.Show("请将内容填写完整");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请将内容填写完整");
                }
            }
            else if (m_pnlDate.Visible)
            {
                // A date condition needs an operator. Without one, nothing is built and no message
                // is shown.
                if (!string.IsNullOrEmpty(this.m_cboDateCondition.Text))
                {
                    m_objSearch.m_strPanelName = m_pnlDate.Name;
                    m_objSearch.m_strComboxName = m_cboDateCondition.Name;
                    m_objSearch.m_strComboxContent = m_cboDateCondition.Text;
                    m_objSearch.m_strText1 = m_dtpStartdDate.Text;
                    // The end picker's visibility, set by the operator combo, decides between a
                    // range and a single day.
                    if (this.m_dtpEndDate.Visible)
                    {
                        m_objSearch.m_strText2 = this.m_dtpEndDate.Text;
                        if (!string.IsNullOrEmpty(m_dtpStartdDate.Text) && !string.IsNullOrEmpty(m_dtpEndDate.Text))
                        {
                            DateTime m_dtpTempDate = Convert.ToDateTime(m_dtpStartdDate.Text);
                            // " 23:59:59" is appended to the end date so every time on the last
                            // day falls inside the range. Start day S and end day E give "between
                            // S 00:00:00 and E 23:59:59".
                            DateTime m_dtpEndTempDate = Convert.ToDateTime(m_dtpEndDate.Text + " 23:59:59");
                            strSql += m_strField + " between ? and ? ";
                            p_objParamArr[0] = m_dtpTempDate;
                            p_objParamArr[1] = new object();
                            p_objParamArr[1] = m_dtpEndTempDate;
                            // The description shows both days as dd/MM/yyyy. Later checks find
                            // date conditions through the "在" in this wording.
                            m_strChineSql = m_strChineField + "在" + m_dtpTempDate.ToString("dd/MM/yyyy") + "与" + m_dtpEndTempDate.ToString("dd/MM/yyyy") + "之间";
                        }
                        else
                        {
                            MessageBox.Show("请将内容填写完整");
                        }
                    }
                    else
                    {
                        // Clearing Text2 marks a single-day condition, so m_mthShowAndFillControl
                        // hides the end picker when it restores it.
                        m_objSearch.m_strText2 = "";
                        if (!string.IsNullOrEmpty(m_dtpStartdDate.Text))
                        {
                            DateTime m_dtmTemp = Convert.ToDateTime(m_dtpStartdDate.Text);
                            // A single day becomes a range from 00:00:00 to 23:59:59 of that day.
                            // Both bounds are passed as strings and converted by to_date in the
                            // SQL, so the condition takes two parameters.
                            strSql += m_strField + " between to_date(?,'yyyy-mm-dd hh24:mi:ss') and to_date(?,'yyyy-mm-dd hh24:mi:ss') ";
                            p_objParamArr[0] = m_dtmTemp.ToShortDateString() + " 00:00:00";
                            p_objParamArr[1] = m_dtmTemp.ToShortDateString() + " 23:59:59";
                            // This "等于" wording is what m_btnSelect_Click uses to detect
                            // single-day date conditions.
                            m_strChineSql = m_strChineField + "等于" + m_dtmTemp.ToString ("dd/MM/yyyy");
                        }
                        else
                        {
                            MessageBox.Show("请将内容填写完整");
                        }
                    }
                }
            }
            else if (m_pnlData.Visible)
            {
                // The numeric panel needs an operator; an empty combo shows the "incomplete"
                // message and adds nothing.
                if (!string.IsNullOrEmpty(this.m_cboDataCondition.Text))
                {
                    m_objSearch.m_strPanelName = m_pnlData.Name;
                    m_objSearch.m_strComboxName = m_cboDataCondition.Name;
                    m_objSearch.m_strComboxContent = m_cboDataCondition.Text;
                    m_objSearch.m_strText1 = this.m_txtStart.Text;
                    if (this.m_txtEnd.Visible)
                    {
                        m_objSearch.m_strText2 = this.m_txtEnd.Text;

                        if (!string.IsNullOrEmpty(m_txtStart.Text) && !string.IsNullOrEmpty(m_txtEnd.Text))
                        {
                            // An age range becomes a birth-date window in months. For 20~30 the
                            // values are -240 and -372, so birth_dat must be on or before 240
                            // months ago and after 372 months ago. That covers anyone whose
                            // completed age is 20 to 30.
                            if (m_strChineField == "年龄")
                            {
                                int m_intTemp1 = 0;
                                // Text that is not an integer leaves the value at 0, so such an
                                // age is treated as 0.
                                int.TryParse(m_txtStart.Text, out m_intTemp1);
                                int m_intTemp2 = 0;
                                int.TryParse(m_txtEnd.Text, out m_intTemp2);
                                int m_intValue1 = m_intTemp1 * 12;
                                int m_intValue2 = (m_intTemp2 + 1) * 12;
                                strSql += m_strField + " <= add_months(sysdate, ?) and " + m_strField + " > add_months(sysdate, ?)";
                                p_objParamArr[0] = -m_intValue1;
                                p_objParamArr[1] = -m_intValue2;
                                m_strChineSql = m_strChineField + "大于等于" + m_txtStart.Text + " 并且 " + m_strChineField + "小于等于" + m_txtEnd.Text;

                            }
                            else
                            {
                                // Other numeric ranges pass the typed text unchanged as two
                                // values, inclusive at both ends.
                                strSql += m_strField + ">= ? and " + m_strField + "<= ? ";
                                p_objParamArr[0] = m_txtStart.Text;
                                p_objParamArr[1] = new object();
                                p_objParamArr[1] = m_txtEnd.Text;
                                m_strChineSql = m_strChineField + "大于等于" + m_txtStart.Text + " 并且 " + m_strChineField + "小于等于" + m_txtEnd.Text;

                            }

                        }
                        else
                        {
                            MessageBox.Show("请将内容填写完整");
                        }
                    }
                    else
                    {
                        m_objSearch.m_strText2 = "";
                        // A single value needs only m_txtStart. m_dtmDateTempStart is used only by
                        // the age 不等于 case.
                        if (!string.IsNullOrEmpty(m_txtStart.Text))
                        {
                            int m_intTemp = 0;
                            int.TryParse(m_txtStart.Text, out m_intTemp);
                            DateTime m_dtmTemp = DateTime.Now.ToLocalTime();
                            DateTime m_dtmDateTempStart;
                            m_dtmDateTempStart = Convert.ToDateTime(m_dtmTemp.AddYears(-m_intTemp));
                            if (m_strChineField == "年龄")
                            {
                                // Age n becomes 12n and 12(n+1) months. For 等于 with n = 5 the
                                // values are -60 and -72, so birth_dat falls after 72 months ago
                                // and on or before 60 months ago.
                                int m_intValue1 = m_intTemp * 12;
                                int m_intValue2 = (m_intTemp + 1) * 12;
                                switch (m_cboDataCondition.Text)
                                {
                                    case "等于":
                                        strSql += m_strField + " <= add_months(sysdate, ?) and " + m_strField + " > add_months(sysdate, ?)";
                                        p_objParamArr[0] = -m_intValue1;
                                        p_objParamArr[1] = -m_intValue2;
                                        m_strChineSql = m_strChineField + "等于" + m_txtStart.Text;
                                        break;
                                    // 大于 n keeps birth dates strictly earlier than 12n months
                                    // before now.
                                    case "大于":
                                        strSql += m_strField + " < add_months(sysdate, ?) ";
                                        p_objParamArr[0] = -m_intValue1;
                                        m_strChineSql = m_strChineField + "大于" + m_txtStart.Text;
                                        break;
                                    case "大于等于":
                                        strSql += m_strField + " <= add_months(sysdate, ?) ";
                                        p_objParamArr[0] = -m_intValue1;
                                        m_strChineSql = m_strChineField + "大于等于" + m_txtStart.Text;
                                        break;
                                    // 小于 n keeps birth dates strictly later than 12n months before
                                    // now.
                                    case "小于":
                                        strSql += m_strField + " > add_months(sysdate, ?)";
                                        p_objParamArr[0] = -m_intValue1;
                                        m_strChineSql = m_strChineField + "小于" + m_txtStart.Text;
                                        break;
                                    case "小于等于":
                                        strSql += m_strField + " >= add_months(sysdate, ?)";
                                        p_objParamArr[0] = -m_intValue1;
                                        m_strChineSql = m_strChineField + "小于等于" + m_txtStart.Text;
                                        break;
                                    case "不等于":
                                        // Compares birth_dat with the timestamp n years before the
                                        // current moment, including the current time of day.
                                        strSql += m_strField + " != ? ";
                                        p_objParamArr[0] = m_dtmDateTempStart;
                                        m_strChineSql = m_strChineField + "不等于" + m_txtStart.Text;
                                        break;
                                }
                            }
                            else
                            {
                                // For other numeric fields the operator text maps directly to a
                                // SQL comparison, with the typed text as the only value.
                                switch (m_cboDataCondition.Text)
                                {
                                    case "等于":
                                        strSql += m_strField + "= ? ";
                                        p_objParamArr[0] = m_txtStart.Text;
                                        m_strChineSql = m_strChineField + "等于" + m_txtStart.Text;
                                        break;
                                    case "大于":
                                        strSql += m_strField + "> ? ";
                                        p_objParamArr[0] = m_txtStart.Text;
                                        m_strChineSql = m_strChineField + "大于" + m_txtStart.Text;
                                        break;
                                    case "大于等于":
                                        strSql += m_strField + ">= ? ";
                                        p_objParamArr[0] = m_txtStart.Text;
                                        m_strChineSql = m_strChineField + "大于等于" + m_txtStart.Text;
                                        break;
                                    case "小于":
                                        strSql += m_strField + "< ? ";
                                        p_objParamArr[0] = m_txtStart.Text;
                                        m_strChineSql = m_strChineField + "小于" + m_txtStart.Text;
                                        break;
                                    case "小于等于":
                                        strSql += m_strField + "<= ? ";
                                        p_objParamArr[0] = m_txtStart.Text;
                                        m_strChineSql = m_strChineField + "小于等于" + m_txtStart.Text;
                                        break;
                                    case "不等于":
                                        strSql += m_strField + "!= ? ";
                                        p_objParamArr[0] = m_txtStart.Text;
                                        m_strChineSql = m_strChineField + "不等于" + m_txtStart.Text;
                                        break;
                                }
                            }

                        }
                        else
                        {
                            MessageBox.Show("请将内容填写完整");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请将内容填写完整");
                }
            }
            else if (m_pnlBool.Visible)
            {
                // A yes/no condition needs no further input, so it never shows the "incomplete"
                // message.
                m_objSearch.m_strPanelName = m_pnlBool.Name;
                string m_strBoolContent = (m_radTrue.Checked ? "是" : "否");
                // For communitycode_chr, 是 emits "= ?" with an empty string and 否 emits "<> ?"
                // with a single space. The value comes from m_strText1 as set in the chosen
                // branch.
                if (m_strField.Contains("communitycode_chr"))
                {
                    m_objSearch.m_strText1 = " ";
                    if (m_radTrue.Checked)
                    {
                        strSql += m_strField + "= ?";
                        m_objSearch.m_strText1 = "";
                    }
                    else
                    {
                        strSql += m_strField + "<> ? ";
                        m_objSearch.m_strText1 = " ";
                    }
                    p_objParamArr[0] = m_objSearch.m_strText1;
                }
                else if (m_strField.Contains("complete_int"))
                {
                    // complete_int uses "2" for 是 and "1" for 否.
                    m_objSearch.m_strText1 = (m_radTrue.Checked ? "2" : "1");
                    strSql += m_strField + "= ? ";
                    p_objParamArr[0] = m_objSearch.m_strText1;
                }
                else
                {
                    // Every other yes/no field compares with "1" or "0", passed as strings.
                    m_objSearch.m_strText1 = (m_radTrue.Checked ? "1" : "0");
                    strSql += m_strField + "= ? ";
                    p_objParamArr[0] = m_objSearch.m_strText1;
                }
                m_strChineSql = m_strChineField + " 等于" + m_strBoolContent;
            }
            else if (m_pnlChronic.Visible)
            {
                // The panel state is recorded before the emptiness check, so an empty disease
                // choice still fills m_objSearch. Because the fragment stays empty, the caller
                // discards it.
                m_objSearch.m_strPanelName = m_pnlChronic.Name;
                m_objSearch.m_strComboxName = m_txtChronic.Name;
                m_objSearch.m_strComboxContent = m_txtChronic.Text;
                m_objSearch.m_strText1 = m_txtChronic.Text;
                if ("" != m_txtChronic.Text)
                {
                    if (m_txtChronic.Text != "精神病")
                    {
                        strSql += m_strField + " = ? ";
                        // Value is the picker's saved field rather than its display text.
                        // m_btnSelect_Click later rewrites this fragment with a numbered alias.
                        p_objParamArr[0] = m_txtChronic.Value;
                        m_strChineSql = m_strChineField + " 等于" + m_txtChronic.Text;
                    }
                    else
                    {
                        // The description still names 精神病, and m_btnSelect_Click looks for that
                        // name to add its subquery.
                        strSql += " 1  = ? ";//精神病没有对照代码，改用恒真条件
                        p_objParamArr[0] = 1;
                        m_strChineSql = m_strChineField + " 等于" + m_txtChronic.Text;
                    }
                }
                else
                {
                    MessageBox.Show("请将内容填写完整");
                }
            }
        }
        #endregion
        //删除条件列表条件
        private void tStripDelete_Click(object sender, System.EventArgs e)
        {
            // Code 1 asks the controller to delete the selected condition, 2 to edit it and 3 to
            // clear the list.
            m_objController.m_mthUpdateDeleteListView(m_lstContion, 1);

        }
        //更改条件列表条件
        private void tStripUpdate_Click(object sender, System.EventArgs e)
        {
            m_objController.m_mthUpdateDeleteListView(m_lstContion, 2);
        }
        //清空条件列表条件
        private void tStripClear_Click(object sender, System.EventArgs e)
        {
            // Clearing the list also empties the parameter values, so a later add starts both
            // lists from zero together.
            m_objController.m_mthUpdateDeleteListView(m_lstContion, 3);
            if (m_objController.m_arlParamList != null)
                m_objController.m_arlParamList.Clear();
        }
        /// <summary>
        /// 根据选择改变控件显示并且填充相应数据
        /// </summary>
        /// <param name="objDataSearch"></param>
        internal void m_mthShowAndFillControl(clsDataSearch objDataSearch)
        {
            // Restores a panel and its inputs from a clsDataSearch saved in a condition's Tag. It
            // handles the number, string, date and yes/no panels; any other panel name changes
            // nothing.
            if (objDataSearch.m_strPanelName == "m_pnlData")
            {
                this.m_pnlData.Visible = true;
                m_pnlDate.Visible = false;
                m_pnlString.Visible = false;
                m_pnlBool.Visible = false;
                m_cboDataCondition.Text = objDataSearch.m_strComboxContent;
                m_txtStart.Text = objDataSearch.m_strText1;
                // A non-empty Text2 means the saved condition was a range, so the second box is
                // shown again. Single-value conditions store "" there.
                if (!string.IsNullOrEmpty(objDataSearch.m_strText2))
                {
                    m_txtEnd.Visible = true;
                    m_txtEnd.Text = objDataSearch.m_strText2;
                }
                else
                {
                    m_txtEnd.Visible = false;
                }
            }
            else if (objDataSearch.m_strPanelName == "m_pnlString")
            {
                m_pnlData.Visible = false;
                m_pnlDate.Visible = false;
                m_pnlString.Visible = true;
                m_pnlBool.Visible = false;
                m_cboStringCondition.Text = objDataSearch.m_strComboxContent;
                m_txtContent.Text = objDataSearch.m_strText1;
            }
            else if (objDataSearch.m_strPanelName == "m_pnlDate")
            {
                m_pnlData.Visible = false;
                m_pnlDate.Visible = true;
                m_pnlString.Visible = false;
                m_pnlBool.Visible = false;
                m_cboDateCondition.Text = objDataSearch.m_strComboxContent;
                m_dtpStartdDate.Text = objDataSearch.m_strText1;
                if (!string.IsNullOrEmpty(objDataSearch.m_strText2))
                {
                    m_dtpEndDate.Visible = true;
                    m_dtpEndDate.Text = objDataSearch.m_strText2;
                }
                else
                {
                    m_dtpEndDate.Visible = false;
                }
            }
            else if (objDataSearch.m_strPanelName == "m_pnlBool")
            {
                m_pnlData.Visible = false;
                m_pnlDate.Visible = false;
                m_pnlString.Visible = false;
                m_pnlBool.Visible = true;
            }
        }
        #region  综合查询 
        /// <summary>
        /// Walks the condition list in order and joins the fragments into m_strMsg, each starting
        /// with " and ". Disease conditions get numbered aliases, record-status conditions are
        /// OR-grouped, and the finished text goes to the controller. m_strMsg starts null, and
        /// concatenating with null yields just the appended text.
        /// </summary>
        private void m_btnSelect_Click(object sender, System.EventArgs e)
        {
            string m_strMsg = null;
            // Index of the last condition whose description mentions 精神病; -1 when there is none.
            int diseaseIndex = -1;
            int diseaseCount = 0;
            // How many earlier conditions carry two date values, so the 开始时间 parameters can be
            // located in m_arlParamList.
            int startDateCount = 0;
            int startDateIndex = -1;
            // Counts date conditions, each holding two values, so the expected parameter count is
            // items + patientCountIndex. Three conditions including one 出生日期 range expect 4
            // values.
            int patientCountIndex = 0;
            bool blnIsFirstdocumentStatus = false;
            // Snapshot of the parameter list, taken only when record statuses are OR-grouped. It
            // is used to rebuild and then restore the original order.
            ArrayList m_arlParam = new ArrayList();
            string strField = "";
            string conditionStr = "";
            // Extra tables and join predicates for the disease conditions, passed to the
            // controller separately from m_strMsg.
            string leftJoinTables = "";
            int tempJoinStart = 0;
            string strClause = "";
            string joinConditions = "";
            if (m_lstContion.Items.Count > 0)
            {
                for (int i = 0; i < m_lstContion.Items.Count; i++)
                {
                    strField = "";
                    conditionStr = "";
                    conditionStr = m_lstContion.Items[i].SubItems[0].Text;
                    strClause = m_lstContion.Items[i].SubItems[1].Text;
                    // Each disease condition gets its own alias m0, m1, and so on. The first
                    // produces "m0.status_int = 1 and m0.chroniceid_int = ?", the extra table
                    // ",t_cs_chronicemain m0" and the join " i.inhabitantcode_chr =
                    // m0.inhabitantid_chr(+) and". Two diseases can then be matched independently.
                    if (strClause.Contains("m.chroniceid_int"))
                    {
                        strField = " m" + tempJoinStart.ToString() + ".status_int = 1 and  m" + tempJoinStart.ToString() + ".chroniceid_int = ? ";
                        leftJoinTables = leftJoinTables + ",t_cs_chronicemain m" + tempJoinStart.ToString();
                        joinConditions = joinConditions + " i.inhabitantcode_chr = m" + tempJoinStart.ToString() + ".inhabitantid_chr(+) and";
                        tempJoinStart++;
                    }
                    else
                    {
                        strField = strClause;
                    }
                    // The twelve phrases cover every date field in both wordings, range ("在") and
                    // single day ("等于"). Both forms hold two values.
                    if (m_lstContion.Items[i].Text.ToString().Contains("出生日期在") || m_lstContion.Items[i].Text.ToString().Contains("出生日期等于") || m_lstContion.Items[i].Text.ToString().Contains("参加工作日期在") || m_lstContion.Items[i].Text.ToString().Contains("参加工作日期等于") || m_lstContion.Items[i].Text.ToString().Contains("死亡日期在") || m_lstContion.Items[i].Text.ToString().Contains("死亡日期等于") || m_lstContion.Items[i].Text.ToString().Contains("建档日期在") || m_lstContion.Items[i].Text.ToString().Contains("建档日期等于") || m_lstContion.Items[i].Text.ToString().Contains("修改日期在") || m_lstContion.Items[i].Text.ToString().Contains("修改日期等于") || m_lstContion.Items[i].Text.ToString().Contains("开始时间在") || m_lstContion.Items[i].Text.ToString().Contains("开始时间等于"))
                    {
                        patientCountIndex++;
                    }
                    // Example: items [出生日期 range, 性别, 开始时间] give startDateIndex 2 and
                    // startDateCount 1. The values are [b0, b1, sex, s0, s1], so index 2 + 1 = 3
                    // is the first 开始时间 value.
                    if (conditionStr.Contains("开始时间"))
                    {
                        startDateIndex = i;
                        if (i == 0)
                        {
                            startDateCount = 0;
                        }
                        else
                        {
                            // Each earlier date condition adds one extra value, so they shift the
                            // 开始时间 position by one each.
                            for (int j = 0; j < i; j++)
                            {
                                if (m_lstContion.Items[j].Text.ToString().Contains("出生日期在") || m_lstContion.Items[j].Text.ToString().Contains("出生日期等于") || m_lstContion.Items[j].Text.ToString().Contains("参加工作日期在") || m_lstContion.Items[j].Text.ToString().Contains("参加工作日期等于") || m_lstContion.Items[j].Text.ToString().Contains("死亡日期在") || m_lstContion.Items[j].Text.ToString().Contains("死亡日期等于") || m_lstContion.Items[j].Text.ToString().Contains("建档日期在") || m_lstContion.Items[j].Text.ToString().Contains("建档日期等于") || m_lstContion.Items[j].Text.ToString().Contains("修改日期在") || m_lstContion.Items[j].Text.ToString().Contains("修改日期等于") || m_lstContion.Items[j].Text.ToString().Contains("开始时间在") || m_lstContion.Items[j].Text.ToString().Contains("开始时间等于"))
                                {
                                    startDateCount++;
                                }
                            }
                        }
                    }
                    if (conditionStr.Contains("所患疾病"))
                    {
                        diseaseCount++;
                    }
                    if (conditionStr.Contains("精神病"))
                    {
                        diseaseIndex = i;
                        // Adds the always-true fragment plus a subquery that limits results to
                        // residents with a status 1 row in t_cs_mentalillnessinfo.
                        m_strMsg = m_strMsg + " and " + strField + " and i.inhabitantcode_chr in (select inhabitantcode_chr from t_cs_mentalillnessinfo where status_int = 1 )";
                    }
                    else
                    {
                        // The first status condition handles all status conditions at once. The
                        // flag stops later ones from being processed again, and the else-if below
                        // skips them.
                        if (conditionStr.Contains("档案状态") && !blnIsFirstdocumentStatus)
                        {
                            blnIsFirstdocumentStatus = true;
                            int intRecordCount = 0;
                            ///获取档案状态条件的个数
                            for (int i2 = 0; i2 < m_lstContion.Items.Count; i2++)
                            {
                                string strCondition = m_lstContion.Items[i2].SubItems[0].Text;
                                if (strCondition.Contains("档案状态"))
                                {
                                    intRecordCount++;
                                }
                                if (intRecordCount >= 2)
                                {
                                    break;
                                }
                            }
                            ///如果档案状态只有一个条件的话
                            if (intRecordCount < 2)
                            {
                                // A single status condition is joined like any other.
                                m_strMsg = (m_strMsg + " and ") + strField;
                            }
                            ///如果档案状态是多个条件的话
                            else
                            {
                                ///保存参数的临时变量
                                m_arlParam.AddRange(m_objController.m_arlParamList);
                                // The status fragments are OR-grouped at the first one's position,
                                // and m_arlParamList is rewritten to match the new order. For
                                // [status A, 性别, status B] with values [a, s, b], the text becomes
                                // " and ( A or B ) and 性别" and the list becomes [a, b, s]. Item
                                // k's value is taken from m_arlParam[k], which matches when each
                                // earlier item holds one value.
                                int tempFirstintRecordCount = 0;
                                int intRecordLastParamCount = 0;
                                bool blnFindFirstRecord = false;
                                for (int k = 0; k < m_lstContion.Items.Count; k++)
                                {
                                    string strCondition = m_lstContion.Items[k].SubItems[0].Text;
                                    if (strCondition.Contains("档案状态"))
                                    {
                                        if (!blnFindFirstRecord)
                                        {
                                            m_strMsg = (m_strMsg + " and ( ") + strField;
                                            blnFindFirstRecord = true;
                                            tempFirstintRecordCount = k;
                                            intRecordLastParamCount = k;

                                        }
                                        else
                                        {
                                            m_strMsg += " or " + strField;
                                            // Each later status value is moved to follow the
                                            // previous one in the list.
                                            m_objController.m_arlParamList[++intRecordLastParamCount] = m_arlParam[k];
                                        }
                                    }
                                }
                                // The non-status values from the first status item onward follow
                                // the grouped status values, in their original order.
                                for (int i3 = tempFirstintRecordCount; i3 < m_lstContion.Items.Count; i3++)
                                {
                                    string strCondition = m_lstContion.Items[i3].SubItems[0].Text;
                                    if (!strCondition.Contains("档案状态"))
                                    {
                                        m_objController.m_arlParamList[++intRecordLastParamCount] = m_arlParam[i3];
                                    }
                                }
                                m_strMsg += " )";
                            }
                        }
                        else if (!conditionStr.Contains("档案状态"))
                        {
                            // With 与 checked, each non-status condition is joined with AND.
                            if (m_radAnd.Checked)
                            {
                                m_strMsg = (m_strMsg + " and ") + strField;
                            }
                            // With 或 checked, m_strMsg is rebuilt from scratch each time from
                            // every condition's stored fragment (subitem 1), joined with OR.
                            // Anything built before this point is replaced.
                            if (m_radOr.Checked)
                            {
                                ///更改此条件的条件描述为“或”
                                string strOne = "";
                                string strAder = "";
                                for (int i2 = 0; i2 < m_lstContion.Items.Count; i2++)
                                {
                                    if (i2 == 0) strOne = m_lstContion.Items[0].SubItems[1].Text;
                                    if (i2 != 0)
                                    {
                                        strField = m_lstContion.Items[i2].SubItems[1].Text;
                                        strAder = strAder + " or " + strField;
                                    }
                                }
                                m_strMsg = " and (" + strOne + strAder + ")";
                            }
                        }
                    }

                }
                #region 处理"开始时间".
                // Applies when a 精神病 condition, at least two 所患疾病 conditions and a 开始时间 condition
                // are all present and the value count is as expected. It adds a d.fristdate_dat
                // range and appends the 开始时间 pair again for the new placeholders.
                if (diseaseIndex >= 0 && diseaseCount >= 2 && (startDateIndex >= 0 && m_objController.m_arlParamList.Count == (m_lstContion.Items.Count + patientCountIndex)))
                {
                    m_strMsg += " and d.fristdate_dat between to_date(?,'yyyy-mm-dd hh24:mi:ss') and to_date(?,'yyyy-mm-dd hh24:mi:ss')";
                    m_objController.m_arlParamList.Add(m_objController.m_arlParamList[startDateIndex + startDateCount]);
                    m_objController.m_arlParamList.Add(m_objController.m_arlParamList[startDateIndex + startDateCount + 1]);
                }
                else if (diseaseIndex >= 0)
                {
                    // Otherwise, with 精神病 present, the 开始时间 fragment is pointed at d.fristdate_dat
                    // instead of m.startdate_dat. Its values stay where they were.
                    for (int k = 0; k < m_lstContion.Items.Count; k++)
                    {
                        if (m_lstContion.Items[k].SubItems[0].Text.Contains("开始时间"))
                        {
                            m_strMsg = m_strMsg.Replace("m.startdate_dat", "d.fristdate_dat");
                        }
                    }
                }
                #endregion
                int m_intTotal = 0;
                int m_intMoveOut = 0;
                int m_intDeath = 0;
                // A 默认 config leaves the select list empty, so it is re-read before every query.
                if (string.IsNullOrEmpty(m_strConfigSQL))
                {
                    m_mthGetXmlConfig(true, out m_strConfigSQL, out m_objConfigItem);
                }
                // The controller runs the query with the joined fragment, the select list and the
                // extra tables and joins. It returns the total, moved-out and deceased counts.
                m_objController.m_mthGetInhabitantRecords(m_strConfigSQL, m_strMsg, out m_intTotal, out m_intMoveOut, out m_intDeath, leftJoinTables, joinConditions);
                #region 为了恢复所停查找前的数据结构
                // If status values were reordered, the snapshot is put back so the list again
                // matches the condition order for later adds, edits and queries.
                if (m_arlParam != null && m_arlParam.Count > 0)
                {
                    m_objController.m_arlParamList.Clear();
                    m_objController.m_arlParamList.AddRange(m_arlParam);
                }
                #endregion
                m_txtTotal.Text = "人数： " + m_intTotal;
                m_lblMoveOut.Text = "迁出： " + m_intMoveOut;
                m_lblDeath.Text = "死亡： " + m_intDeath;
                // Removes the last two values whenever the count differs from items +
                // patientCountIndex. That is the case after the 开始时间 pair was appended at the
                // start-date step.
                if (m_objController.m_arlParamList.Count != m_lstContion.Items.Count + patientCountIndex)
                {
                    m_objController.m_arlParamList.RemoveAt(m_objController.m_arlParamList.Count - 2);
                    m_objController.m_arlParamList.RemoveAt(m_objController.m_arlParamList.Count - 1);
                }
            }
            else
            {
                MessageBox.Show("请添加查询条件。", "综合查询", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion 

        /// <summary>
        /// Returns the index of the first row whose first column equals the module name, or -1 for
        /// an empty list or no match.
        /// </summary>
        internal int m_intFindOpenModule(string p_strModuleName, ListView p_lvOpenList)
        {
            if (p_lvOpenList.Items.Count <= 0)
            {
                return -1;
            }
            for (int i = 0; i < p_lvOpenList.Items.Count; i++)
            {
                if (p_lvOpenList.Items[i].SubItems[0].Text == p_strModuleName)
                    return i;
                else
                    continue;
            }
            return -1;
        }

        /// <summary>
        /// Wired both to the 清空条件 button and to the control's own Click, so clicking an empty area
        /// of the control also clears every condition and parameter value.
        /// </summary>
        private void frmInhabitantIntegrateSelect_Click(object sender, EventArgs e)
        {
            tStripClear_Click(null, null);
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            Exit();
        }

        private void m_cmdInhabitant_Click(object sender, EventArgs e)
        {
            #region 验证是否选择居民
            // Does nothing unless a result row is selected. MultiSelect is off, so index 0 is the
            // only selected row.
            if (m_lvResult.SelectedItems == null|| m_lvResult.SelectedItems.Count == 0) return;
            #endregion
            // Rows without a Tag get a minimal record object holding only the first column's text
            // as the resident code. Which column sits at index 0 depends on the column layout in
            // use.
            if (m_lvResult.SelectedItems[0].Tag == null)
            {
                clsInhabitantRecord_VO m_objTemp = new clsInhabitantRecord_VO();
                m_objTemp.m_strINHABITANTCODE_CHR = m_lvResult.SelectedItems[0].SubItems[0].Text.ToString();
                m_objController.m_mthShowInhabitantRecord(m_objTemp);
            }
            else
            {
                m_objController.m_mthShowInhabitantRecord(m_lvResult.SelectedItems[0].Tag as clsInhabitantRecord_VO);
            }
        }

        private void m_cmdFamily_Click(object sender, EventArgs e)
        {
            #region 验证是否选择居民
            if (m_lvResult.SelectedItems == null|| m_lvResult.SelectedItems.Count == 0) return;
            #endregion
            if (m_lvResult.SelectedItems[0].Tag == null)
            {
                clsInhabitantRecord_VO m_objTemp = new clsInhabitantRecord_VO();
                m_objTemp.m_strINHABITANTCODE_CHR = m_lvResult.SelectedItems[0].SubItems[0].Text.ToString();
                // The family code is read from subitem 11 of the row. Which header that is depends
                // on the active column layout.
                m_objTemp.m_strFAMILYCODE_CHR = m_lvResult.SelectedItems[0].SubItems[11].Text.ToString();
                m_objController.m_mthShowFamilyRecord(m_objTemp);
            }
            else
            {
                m_objController.m_mthShowFamilyRecord(m_lvResult.SelectedItems[0].Tag as clsInhabitantRecord_VO);
            }
        }
        private void m_cmdChildChecked_Click(object sender, EventArgs e)
        {
            #region 验证是否选择居民
            if (m_lvResult.SelectedItems == null|| m_lvResult.SelectedItems.Count == 0) return;
            #endregion
            if (m_lvResult.SelectedItems[0].Tag == null)
            {
                clsInhabitantRecord_VO m_objTemp = new clsInhabitantRecord_VO();
                m_objTemp.m_strINHABITANTCODE_CHR = m_lvResult.SelectedItems[0].SubItems[0].Text.ToString();
                m_objController.m_mthShowChildChecked(m_objTemp);
            }
            else
            {
                m_objController.m_mthShowChildChecked(m_lvResult.SelectedItems[0].Tag as clsInhabitantRecord_VO);
            }
        }
        private void m_cmdChildDeath_Click(object sender, EventArgs e)
        {
            #region 验证是否选择居民
            if (m_lvResult.SelectedItems == null|| m_lvResult.SelectedItems.Count == 0) return;
            #endregion
            if (m_lvResult.SelectedItems[0].Tag == null)
            {
                clsInhabitantRecord_VO m_objTemp = new clsInhabitantRecord_VO();
                m_objTemp.m_strINHABITANTCODE_CHR = m_lvResult.SelectedItems[0].SubItems[0].Text.ToString();
                m_objController.m_mthShowChildDeath(m_objTemp);
            }
            else
            {
                m_objController.m_mthShowChildDeath(m_lvResult.SelectedItems[0].Tag as clsInhabitantRecord_VO);
            }
        }
        private void m_cmdWoman_Click(object sender, EventArgs e)
        {
            #region 验证是否选择居民
            if (m_lvResult.SelectedItems == null|| m_lvResult.SelectedItems.Count == 0) return;
            #endregion
            // The women's-health screen opens only when the row's fourth column contains 女;
            // otherwise the click does nothing.
            if (m_lvResult.SelectedItems[0].SubItems[3].Text.ToString().Contains("女"))
            {
                if (m_lvResult.SelectedItems[0].Tag == null)
                {
                    clsInhabitantRecord_VO m_objTemp = new clsInhabitantRecord_VO();
                    m_objTemp.m_strINHABITANTCODE_CHR = m_lvResult.SelectedItems[0].SubItems[0].Text.ToString();
                    m_objController.m_mthShowWomanChecked(m_objTemp);
                }
                else
                {
                    m_objController.m_mthShowWomanChecked(m_lvResult.SelectedItems[0].Tag as clsInhabitantRecord_VO);
                }
            }
        }
        private void m_cmdPagWoman_Click(object sender, EventArgs e)
        {
            #region 验证是否选择居民
            if (m_lvResult.SelectedItems == null|| m_lvResult.SelectedItems.Count == 0) return;
            #endregion
            // Same 女 test on the fourth column as the women's-health entry.
            if (m_lvResult.SelectedItems[0].SubItems[3].Text.ToString().Contains("女"))
            {
                if (m_lvResult.SelectedItems[0].Tag == null)
                {
                    clsInhabitantRecord_VO m_objTemp = new clsInhabitantRecord_VO();
                    m_objTemp.m_strINHABITANTCODE_CHR = m_lvResult.SelectedItems[0].SubItems[0].Text.ToString();
                    m_objController.m_mthShowPagWomanChecked(m_objTemp);
                }
                else
                {
                    m_objController.m_mthShowPagWomanChecked(m_lvResult.SelectedItems[0].Tag as clsInhabitantRecord_VO);
                }
            }
        }
        private void m_cmdChroses_Click(object sender, EventArgs e)
        {
            #region 验证是否选择居民
            if (m_lvResult.SelectedItems == null|| m_lvResult.SelectedItems.Count == 0) return;
            #endregion
            if (m_lvResult.SelectedItems[0].Tag == null)
            {
                clsInhabitantRecord_VO m_objTemp = new clsInhabitantRecord_VO();
                m_objTemp.m_strINHABITANTCODE_CHR = m_lvResult.SelectedItems[0].SubItems[0].Text.ToString();
                m_objController.m_mthShowChroniceManage(m_objTemp);
            }
            else
            {
                m_objController.m_mthShowChroniceManage(m_lvResult.SelectedItems[0].Tag as clsInhabitantRecord_VO);
            }
        }
        /// <summary>
        /// 双击操作，调用右键查看操作
        /// </summary>
        /// <param name="p_objSender"></param>
        /// <param name="p_objEventArgs"></param>
        private void m_lvResult_DoubleClick(object p_objSender, EventArgs p_objEventArgs)
        {
            // A double-click on a result row behaves like the 居民档案 menu entry.
            m_cmdInhabitant_Click(null, null);
        }

        private void m_btnExport_Click(object sender, EventArgs e)
        {
            m_mthExportToExecl();
        }
        #region 导出报表
        /// <summary>
        /// 导出excel
        /// </summary>
        public void m_mthExportToExecl()
        {
            // The filter allows only .xls names. Cancelling the dialog exports nothing. The local
            // controller is a clsCtl_Public that writes the grid's current columns and rows.
            m_objSave.DefaultExt = "xls";
            m_objSave.Filter = "Excel文件(*.xls)|*.xls";
            clsCtl_Public m_objController = new clsCtl_Public();
            if (m_objSave.ShowDialog() == DialogResult.OK)
            {
                m_objController.m_mthListViewExport(m_lvResult, m_objSave.FileName);
            }
        }

        #endregion
        #region 配置显示列
        private void m_cmdConfigView_Click(object sender, EventArgs e)
        {
            // The selection list is reset before the dialog fills it through ref.
            if (m_objSelectItem == null)
            {
                m_objSelectItem = new List<ListViewItem>();
            }
            else
            {
                m_objSelectItem.Clear();
            }

            // Passing false makes m_mthGetXmlConfig read the columns stored in
            // ConfigListView_CS.xml itself rather than the named config, and it leaves the select
            // list unbuilt.
            m_mthGetXmlConfig(false, out m_strConfigSQL, out m_objConfigItem);
            frmConfigListView p_frmConfig = new frmConfigListView(m_strConfigFileName, m_objConfigItem, ref m_objSelectItem);
            p_frmConfig.ShowDialog();
            // The dialog's chosen config name is kept and saved as DefaultOpenFile below.
            m_strConfigFileName = p_frmConfig.m_strConfigFileName;
            p_frmConfig.Dispose();
            #region  列表显示构造
            // Guards against the dialog setting the list to null through the ref argument.
            if (m_objSelectItem == null) return;
            int m_intColumnsCount = m_objSelectItem.Count;
            m_lvResult.Columns.Clear();

            ListView.ColumnHeaderCollection[] m_objTempColumn = new ListView.ColumnHeaderCollection[m_intColumnsCount];
            for (int i = 0; i < m_intColumnsCount; i++)
            {
                m_lvResult.Columns.Add(new ColumnHeader());
                // Header text comes from subitem 2 and the column name from subitem 1. Every
                // column gets width 100, matching the width written to the XML.
                m_lvResult.Columns[i].Text = m_objSelectItem[i].SubItems[2].Text.ToString();
                m_lvResult.Columns[i].Name = m_objSelectItem[i].SubItems[1].Text.ToString();
                m_lvResult.Columns[i].Width = 100;
            }
            // The chosen columns become the new main config file, read by m_mthGetXmlConfig on the
            // next start or query.
            m_mthCreateXML(m_objSelectItem, m_strConfigFileName);
            #endregion

        }
        //创建XML文档
        private void m_mthCreateXML(List<ListViewItem> p_lstItems, string p_strOpenFileName)
        {
            // Writes ConfigListView_CS.xml next to the executing assembly. The root Main holds one
            // ListViewColumnN element per item, then DefaultOpenFile. m_mthGetXmlConfig reads
            // children by position and drops the last one, so this order must not change.
            if (p_lstItems == null) return;
            XmlDocument m_objTempDoc = new XmlDocument();
            string m_strCurrentPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            XmlNode m_objNode;
            m_objNode = m_objTempDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            m_objTempDoc.AppendChild(m_objNode);
            XmlElement m_objRootNode;
            m_objRootNode = m_objTempDoc.CreateElement("", "Main", "");
            m_objTempDoc.AppendChild(m_objRootNode);

            XmlElement m_objChildOne, m_objBChildOne, m_objBChildTwo, m_objBChildThree, m_objBChildFour;
            XmlText m_objTextOne, m_objTextTwo, m_objTextThree, m_objTextFour, m_objTextFive;
            int m_intConfigItemCount = p_lstItems.Count;
            for (int i = 0; i < m_intConfigItemCount; i++)
            {
                m_objBChildFour = m_objTempDoc.CreateElement("", "ListViewColumn" + Convert.ToString(i + 1), "");
                // ChildNodes.Item(1) is the Main root, because Item(0) is the XML declaration
                // appended first.
                m_objTempDoc.ChildNodes.Item(1).AppendChild(m_objBChildFour);

                m_objChildOne = m_objTempDoc.CreateElement("", "ListViewText", "");
                m_objTextTwo = m_objTempDoc.CreateTextNode(p_lstItems[i].SubItems[2].Text.ToString());
                m_objChildOne.AppendChild(m_objTextTwo);
                // Each column element gets ListViewText, ListViewName, ListViewWith and TableName
                // in this order. The reader takes indices 0 to 3 as header, name, width and table.
                m_objTempDoc.ChildNodes.Item(1).ChildNodes.Item(i).AppendChild(m_objChildOne);

                m_objBChildOne = m_objTempDoc.CreateElement("", "ListViewName", "");
                m_objTextThree = m_objTempDoc.CreateTextNode(p_lstItems[i].SubItems[1].Text.ToString());
                m_objBChildOne.AppendChild(m_objTextThree);
                m_objTempDoc.ChildNodes.Item(1).ChildNodes.Item(i).AppendChild(m_objBChildOne);

                m_objBChildTwo = m_objTempDoc.CreateElement("", "ListViewWith", "");
                // The width is always stored as "100", matching the columns built in the config
                // handler.
                m_objTextFour = m_objTempDoc.CreateTextNode("100");
                m_objBChildTwo.AppendChild(m_objTextFour);
                m_objTempDoc.ChildNodes.Item(1).ChildNodes.Item(i).AppendChild(m_objBChildTwo);

                m_objBChildThree = m_objTempDoc.CreateElement("", "TableName", "");
                m_objTextFive = m_objTempDoc.CreateTextNode(p_lstItems[i].SubItems[0].Text.ToString());
                m_objBChildThree.AppendChild(m_objTextFive);
                m_objTempDoc.ChildNodes.Item(1).ChildNodes.Item(i).AppendChild(m_objBChildThree);
            }

            // Appended after all column elements so it is the last child of Main.
            m_objBChildFour = m_objTempDoc.CreateElement("", "DefaultOpenFile", "");
            m_objTextOne = m_objTempDoc.CreateTextNode(p_strOpenFileName);
            m_objBChildFour.AppendChild(m_objTextOne);
            m_objTempDoc.ChildNodes.Item(1).AppendChild(m_objBChildFour);

            // A failed save only shows the exception message; the columns already applied to the
            // grid stay.
            try
            {
                m_objTempDoc.Save(m_strCurrentPath + "\\ConfigListView_CS.xml");
            }
            catch (Exception Tempe)
            {
                System.Windows.Forms.MessageBox.Show(Tempe.Message.ToString());
            }
        }

        /// <summary>
        /// 获取Xml文件配置文件
        /// </summary>
        /// <param name="p_strSQL"></param>
        /// <param name="p_lsvConfigItem"></param>
        private void m_mthGetXmlConfig(bool p_blnIsOpenDefaultFile, out string m_strSQL, out List<ListViewItem> p_lsvConfigItem)
        {
            // Both outputs are reset first, so every return path yields a defined value.
            m_strSQL = string.Empty;
            p_lsvConfigItem = new List<ListViewItem>();
            XmlDocument m_objTempDoc = new XmlDocument();
            // With no resolver, loading does not fetch external entities or DTDs referenced by the
            // file.
            m_objTempDoc.XmlResolver = null;
            string m_strCurrentPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            m_strCurrentPath += @"\ConfigListView_CS.xml";
            // Without the main file there is no config: empty SQL and a null item list, and the
            // constructor keeps the designer columns.
            if (File.Exists(m_strCurrentPath))
            {
                m_objTempDoc.Load(m_strCurrentPath);
                XmlElement m_objRootNode = m_objTempDoc["Main"];
                if (m_objRootNode != null)
                {
                    int m_intConfigItemChildCount = m_objRootNode.ChildNodes.Count;
                    if (m_intConfigItemChildCount > 0)
                    {
                        // DefaultOpenFile names the config to use: 默认, 系统生成 (the main file itself)
                        // or a file under CSConfigFile.
                        m_objRootNode = m_objTempDoc["Main"]["DefaultOpenFile"];
                        string m_strFileName = string.Empty;
                        // The path is cut back to the directory so the named config can be located
                        // from it.
                        m_strCurrentPath = System.IO.Path.GetDirectoryName(m_strCurrentPath);
                        if (m_objRootNode != null && m_objRootNode.ChildNodes.Count > 0)
                        {
                            m_strFileName = m_objRootNode.InnerText;
                            if (!string.IsNullOrEmpty(m_strFileName))
                            {
                                // 默认 returns at once with empty SQL and null items, leaving
                                // m_strConfigFileName unchanged.
                                if (m_strFileName == "默认")
                                {
                                    m_strSQL = string.Empty;
                                    p_lsvConfigItem = null;
                                    return;
                                }
                                else if (m_strFileName == "系统生成")
                                {
                                    m_strCurrentPath += @"\ConfigListView_CS.xml";
                                }
                                else
                                {
                                    m_strCurrentPath = m_strCurrentPath + "\\CSConfigFile\\" + m_strFileName;
                                }

                            }
                            // The name is recorded even when empty, so the config dialog shows
                            // what the file says.
                            m_strConfigFileName = m_strFileName;
                            // true (constructor and query) loads the named config and builds the
                            // select list. false reads the columns of the main file below.
                            if (p_blnIsOpenDefaultFile)
                            {
                                if (File.Exists(m_strCurrentPath))
                                {
                                    m_objTempDoc.Load(m_strCurrentPath);
                                    m_objRootNode = m_objTempDoc["Main"];
                                    if (m_objRootNode != null)
                                    {
                                        m_intConfigItemChildCount = m_objRootNode.ChildNodes.Count;
                                        if (m_intConfigItemChildCount > 0)
                                        {
                                            // Only the main file ends with a DefaultOpenFile
                                            // element, so one child fewer is read for 系统生成. Files
                                            // in CSConfigFile are read in full.
                                            if (m_strFileName == "系统生成")
                                            {
                                                m_intConfigItemChildCount--;
                                            }
                                            ListViewItem[] m_lsvConfigItem = new ListViewItem[m_intConfigItemChildCount];
                                            string tempColumeName = string.Empty;
                                            for (int i = 0; i < m_intConfigItemChildCount; i++)
                                            {
                                                // Children 3, 1, 0 and 2 (table, name, header,
                                                // width) become subitems 0 to 3.
                                                // m_mthConfigListViewItem reads the width from
                                                // subitem 3.
                                                m_lsvConfigItem[i] = new ListViewItem(new string[] { m_objRootNode.ChildNodes[i].ChildNodes[3].InnerText.ToString(), m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString(), m_objRootNode.ChildNodes[i].ChildNodes[0].InnerText.ToString(), m_objRootNode.ChildNodes[i].ChildNodes[2].InnerText.ToString() });
                                                // For the inhabitant-record table, four name columns
                                                // are selected from LASTNAME_VCHR under their own
                                                // alias. CREATEDOCTORNAME_VCHR becomes
                                                // "T_CS_INHABITANTRECORD_NEW.LASTNAME_VCHR AS
                                                // CREATEDOCTORNAME_VCHR".
                                                if (m_objRootNode.ChildNodes[i].ChildNodes[3].InnerText.ToString() == "T_CS_INHABITANTRECORD_NEW")
                                                {
                                                    if (m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString() == "CREATEDOCTORNAME_VCHR")
                                                    {
                                                        tempColumeName = "LASTNAME_VCHR AS CREATEDOCTORNAME_VCHR";
                                                    }
                                                    else if (m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString() == "MODIFYUSERNAME_VCHR")
                                                    {
                                                        tempColumeName = "LASTNAME_VCHR AS MODIFYUSERNAME_VCHR";
                                                    }
                                                    else if (m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString() == "DELETEUSERNAME_VCHR")
                                                    {
                                                        tempColumeName = "LASTNAME_VCHR AS DELETEUSERNAME_VCHR";
                                                    }
                                                    else if (m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString() == "RECORDERNAME_VCHR")
                                                    {
                                                        tempColumeName = "LASTNAME_VCHR AS RECORDERNAME_VCHR";
                                                    }
                                                    else
                                                    {
                                                        tempColumeName = m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString();
                                                    }
                                                }
                                                else
                                                {
                                                    tempColumeName = m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString();
                                                }
                                                // Each column adds "TABLE.COLUMN,". The trailing
                                                // comma is trimmed and the whole list lower-cased,
                                                // so two columns give
                                                // "t_bse_patient.lastname_vchr,t_bse_patient.sex_chr".
                                                m_strSQL += m_objRootNode.ChildNodes[i].ChildNodes[3].InnerText.ToString() + "." + tempColumeName + ",";
                                            }
                                            p_lsvConfigItem.AddRange(m_lsvConfigItem);
                                            m_strSQL = m_strSQL.TrimEnd(',');
                                            m_strSQL = m_strSQL.ToLower();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                m_objRootNode = m_objTempDoc["Main"];

                                // The main file's last child, DefaultOpenFile, is skipped by
                                // reading one element fewer than Main holds.
                                ListViewItem[] m_lsvConfigItem = new ListViewItem[m_intConfigItemChildCount - 1];
                                string tempColumeName = string.Empty;
                                for (int i = 0; i < m_intConfigItemChildCount - 1; i++)
                                {
                                    m_lsvConfigItem[i] = new ListViewItem(new string[] { m_objRootNode.ChildNodes[i].ChildNodes[3].InnerText.ToString(), m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString(), m_objRootNode.ChildNodes[i].ChildNodes[0].InnerText.ToString(), m_objRootNode.ChildNodes[i].ChildNodes[2].InnerText.ToString() });
                                    if (m_objRootNode.ChildNodes[i].ChildNodes[3].InnerText.ToString() == "T_CS_INHABITANTRECORD_NEW")
                                    {
                                        if (m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString() == "CREATEDOCTORNAME_VCHR")
                                        {
                                            tempColumeName = "LASTNAME_VCHR AS CREATEDOCTORNAME_VCHR";
                                        }
                                        else if (m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString() == "MODIFYUSERNAME_VCHR")
                                        {
                                            tempColumeName = "LASTNAME_VCHR AS MODIFYUSERNAME_VCHR";
                                        }
                                        else if (m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString() == "DELETEUSERNAME_VCHR")
                                        {
                                            tempColumeName = "LASTNAME_VCHR AS DELETEUSERNAME_VCHR";
                                        }
                                        else if (m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString() == "RECORDERNAME_VCHR")
                                        {
                                            tempColumeName = "LASTNAME_VCHR AS RECORDERNAME_VCHR";
                                        }
                                        else
                                        {
                                            tempColumeName = m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString();
                                        }
                                    }
                                    else
                                    {
                                        tempColumeName = m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString();
                                    }
                                    m_strSQL += m_objRootNode.ChildNodes[i].ChildNodes[3].InnerText.ToString() + "." + tempColumeName + ",";

                                }
                                p_lsvConfigItem.AddRange(m_lsvConfigItem);
                                m_strSQL = m_strSQL.TrimEnd(',');
                                m_strSQL = m_strSQL.ToLower();
                            }
                        }
                        else
                        {
                            m_objRootNode = m_objTempDoc["Main"];
                            // With no usable DefaultOpenFile, the main file's columns are read the
                            // same way, again leaving out its last child.
                            ListViewItem[] m_lsvConfigItem = new ListViewItem[m_intConfigItemChildCount - 1];
                            string tempColumeName = string.Empty;
                            for (int i = 0; i < m_intConfigItemChildCount - 1; i++)
                            {
                                m_lsvConfigItem[i] = new ListViewItem(new string[] { m_objRootNode.ChildNodes[i].ChildNodes[3].InnerText.ToString(), m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString(), m_objRootNode.ChildNodes[i].ChildNodes[0].InnerText.ToString(), m_objRootNode.ChildNodes[i].ChildNodes[2].InnerText.ToString() });
                                if (m_objRootNode.ChildNodes[i].ChildNodes[3].InnerText.ToString() == "T_CS_INHABITANTRECORD_NEW")
                                {
                                    if (m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString() == "CREATEDOCTORNAME_VCHR")
                                    {
                                        tempColumeName = "LASTNAME_VCHR AS CREATEDOCTORNAME_VCHR";
                                    }
                                    else if (m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString() == "MODIFYUSERNAME_VCHR")
                                    {
                                        tempColumeName = "LASTNAME_VCHR AS MODIFYUSERNAME_VCHR";
                                    }
                                    else if (m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString() == "DELETEUSERNAME_VCHR")
                                    {
                                        tempColumeName = "LASTNAME_VCHR AS DELETEUSERNAME_VCHR";
                                    }
                                    else if (m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString() == "RECORDERNAME_VCHR")
                                    {
                                        tempColumeName = "LASTNAME_VCHR AS RECORDERNAME_VCHR";
                                    }
                                    else
                                    {
                                        tempColumeName = m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString();
                                    }
                                }
                                else
                                {
                                    tempColumeName = m_objRootNode.ChildNodes[i].ChildNodes[1].InnerText.ToString();
                                }
                                m_strSQL += m_objRootNode.ChildNodes[i].ChildNodes[3].InnerText.ToString() + "." + tempColumeName + ",";
                            }
                            p_lsvConfigItem.AddRange(m_lsvConfigItem);
                            m_strSQL = m_strSQL.TrimEnd(',');
                            m_strSQL = m_strSQL.ToLower();
                        }
                    }
                }
            }
            else
            {
                m_strSQL = string.Empty;
                p_lsvConfigItem = null;
            }
        }

        /// <summary>
        /// 构造配置列表
        /// </summary>
        /// <param name="p_lsvConfigItem"></param>
        private void m_mthConfigListViewItem(List<ListViewItem> p_lsvConfigItem)
        {

            // Replaces every result column with the configured ones. A width that is not numeric
            // text makes Convert.ToInt32 throw.
            if (p_lsvConfigItem == null) return;
            int m_intColumnsCount = p_lsvConfigItem.Count;
            m_lvResult.Columns.Clear();

            ListView.ColumnHeaderCollection[] m_objTempColumn = new ListView.ColumnHeaderCollection[m_intColumnsCount];
            for (int i = 0; i < m_intColumnsCount; i++)
            {
                m_lvResult.Columns.Add(new ColumnHeader());
                m_lvResult.Columns[i].Text = p_lsvConfigItem[i].SubItems[2].Text.ToString();
                m_lvResult.Columns[i].Name = p_lsvConfigItem[i].SubItems[1].Text.ToString();
                m_lvResult.Columns[i].Width = Convert.ToInt32(p_lsvConfigItem[i].SubItems[3].Text);
            }
        }
        #endregion

        private void m_scrobScrollBar_Scroll(object sender, EventArgs e)
        {
            // The tree's offset is twice the bar value, so value 30 gives 60 pixels. Invalidate
            // and DoEvents repaint the bar at once during the drag.
            m_tvwInhabitant.AutoScrollOffset = new Point(0, m_scrobScrollBar.Value * 2);
            m_scrobScrollBar .Invalidate();
            Application.DoEvents();
        }

        private void m_tvwInhabitant_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel moves the bar in steps of 10 between 0 and 90. Starting from 0, it stays
            // on multiples of 10: at 80 one notch down gives 90, and further notches change
            // nothing.
            if (0 <= m_scrobScrollBar.Value && m_scrobScrollBar.Value <= 90)
            {
                if (e.Delta > 0 && m_scrobScrollBar.Value != 0)
                {
                    m_scrobScrollBar.Value = Math.Max(m_scrobScrollBar.Minimum, m_scrobScrollBar.Value - 10);
                }

                if (e.Delta < 0 && m_scrobScrollBar.Value != 90)
                {
                    m_scrobScrollBar.Value += 10;
                }
            }
        }

        private void ctlInhabitantIntegrateSelect_Load(object sender, EventArgs e)
        {
            // The wheel handler is attached here in code, since InitializeComponent wires no
            // MouseWheel for the tree.
            this.SizeChanged += new EventHandler(ctlInhabitantIntegrateSelect_SizeChanged);
            m_tvwInhabitant.MouseWheel += new MouseEventHandler(m_tvwInhabitant_MouseWheel);
            // The dictionaries load here rather than in the constructor. m_mthFillQueryCondition
            // only filters once m_dtDictSet has rows, and the disease picker reads m_dtbChronic.
            m_objController.m_mthGetDict();
            m_objController.m_mthGetCSDictSet();
            //初始化疾病检索列表
            m_mthInitTextListview();
            // The mother-and-child submenu and the column-config entry are hidden, so their
            // handlers can only be reached by making these items visible again.
            m_cmdChildAndWoman.Visible = false;
            m_cmdConfig.Visible = false;
        }

        private void m_cmdInhabitantDieProve_Click(object sender, EventArgs e)
        {
            #region 验证是否选择居民
            if (m_lvResult.SelectedItems == null || m_lvResult.SelectedItems.Count == 0) return;
            #endregion
            // Without a Tag, the full record is fetched by the first column's text. An empty cell
            // leaves it null, which leads to the "not deceased" message.
            if (m_lvResult.SelectedItems[0].Tag == null)
            {
                string m_strIndividualId = m_lvResult.SelectedItems[0].SubItems[0].Text.ToString();
                clsInhabitantRecord_VO objPatientRecord_VO = null;
                if (!string.IsNullOrEmpty(m_strIndividualId))
                {
                    m_objController.m_mthGetInhabitantInfo(m_strIndividualId, out objPatientRecord_VO);
                }
                // The death-certificate screen opens only for records whose m_intDEATH_INT is 1.
                // Any other record, or none, gets the prompt to mark the resident as deceased
                // first.
                if (objPatientRecord_VO == null || objPatientRecord_VO.m_intDEATH_INT != 1)
                {
                    MessageBox.Show("当前居民档案未为死亡状态，请先修改居民档案为死亡状态！", "提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    m_objController.m_mthShowInhabitantDieProve(objPatientRecord_VO);
            }
            else
            {
                clsInhabitantRecord_VO objPatientRecord_VO = m_lvResult.SelectedItems[0].Tag as clsInhabitantRecord_VO;
                // A tagged row is used as it is, with the same death check.
                if (objPatientRecord_VO == null || objPatientRecord_VO.m_intDEATH_INT != 1)
                {
                    MessageBox.Show("当前居民档案未为死亡状态，请先修改居民档案为死亡状态！", "提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    m_objController.m_mthShowInhabitantDieProve(objPatientRecord_VO);
            }
        }

        #region 自定义ListView列排序事件
        /// <summary>
        /// Clicking the sorted column again reverses the order; any other column becomes the sort
        /// column, ascending.
        /// </summary>
        private void m_lvResult_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // 确定列是否单击相同
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // 反转排列顺序
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                }
            }
            else
            {
                //  设置新的按被点击的列排序
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = SortOrder.Ascending;
            }
            // 执行排序
            this.m_lvResult.Sort();
        }
        #endregion

        //GetListDataSource 事件的执行方法
        private DataTable m_txtContent_GetListDataSource()
        {
            // Returns a fresh copy of the current view each time, so the picker can work on its
            // rows without touching m_dtTempDictSet.
            if (m_dtTempDictSet == null) return null;
            return m_dtTempDictSet.DefaultView.ToTable();
        }

        //当txtContent被点击的时候的事件
        private void m_txtContent_Click(object sender, EventArgs e)
        {
            // The stored dictionary rows are handed to the picker on click, and any highlighted
            // text is cleared before typing.
            if (m_dtTempDictSet != null && m_dtTempDictSet.Rows.Count > 0)
            {
                m_txtContent.m_dtbDataSourse = m_dtTempDictSet;
                m_txtContent.Focus();
                m_txtContent.SelectedText = "";
            }
        }

        private void m_txtContent_ItemSelectedOK(object s, EventArgs e)
        {
            // After a dictionary entry is picked, focus moves to the condition list, whose click
            // handler does nothing.
            m_lstContion.Select();
            m_lstContion_Click(s, e);
        }
        private void m_lstContion_Click(object sender, EventArgs e)
        {
        }

        private void ctlInhabitantIntegrateSelect_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the scrollbar panel against the tree's right edge, inset by one pixel. Its
            // height is the tree's height minus 2, so a 544-pixel tree gives 542.
            m_pnlScrollBarBg.Location = new Point(m_tvwInhabitant.Right - m_pnlScrollBarBg.Width - 1, m_tvwInhabitant.Top + 1);
            m_scrobScrollBar.Height = m_tvwInhabitant.Height - 2;
            m_pnlScrollBarBg.Height = m_scrobScrollBar.Height;
        }
        /// <summary>
        /// Hover shows an orange background with white text and a darker orange border.
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            (sender as Button).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            (sender as Button).ForeColor = Color.White;
            (sender as Button).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// Restores the colours set for these buttons in InitializeComponent: white background,
        /// slate text, silver border.
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            (sender as Button).BackColor = Color.White;
            (sender as Button).ForeColor = Color.FromArgb(73, 90, 118);
            (sender as Button).FlatAppearance.BorderColor = Color.Silver;
        }

        /// <summary>
        /// While the button is pressed, its background uses the same orange as hover.
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            (sender as Button).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }

        private void ctlInhabitantIntegrateSelect_Paint(object sender, PaintEventArgs e)
        {
            // Repeats the height sync on every paint, so the bar follows the tree even when no
            // size change was reported.
            m_scrobScrollBar.Height = m_tvwInhabitant.Height - 2;
            m_pnlScrollBarBg.Height = m_scrobScrollBar.Height;
        }

        /// <summary>
        /// Only headers are custom-drawn, because OwnerDraw is on for the grid. The fill #f2f2f2
        /// equals the control's back colour (242, 242, 242). Text is centred, and the border is one
        /// pixel shorter so it stays inside the header.
        /// </summary>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Color backcolor = ColorTranslator.FromHtml("#f2f2f2");
            SolidBrush hdrBrush1 = new SolidBrush(backcolor);
            //绘制列头背景
            SolidBrush hdrBrush2 = new SolidBrush(Color.Black);
            //绘制列头文本
            StringFormat sft = new StringFormat();
            sft.Alignment = System.Drawing.StringAlignment.Center;
            sft.LineAlignment = StringAlignment.Center;
            //绘制背景
            e.Graphics.FillRectangle(hdrBrush1, e.Bounds);
            //绘制文本
            e.Graphics.DrawString(e.Header.Text, new Font("微软雅黑", 11), hdrBrush2, e.Bounds, sft);
            //绘制线条
            Pen p = new Pen(Color.Gray, 1);
            e.Graphics.DrawRectangle(p, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }

        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Widens the last column to fill spare width. With a 612-pixel grid, 500 pixels of
            // other columns and a last column of 80, the total 580 + 4 is under 612, so the last
            // column becomes 612 - 500 - 4 = 108.
            ListView listView = (ListView)sender;
            //获取ListView控件的宽度
            int listViewWidth = listView.Width;
            int totalWidth = 0;

            //计算除了最后一列的宽度总和
            for (int i = 0; i < listView.Columns.Count - 1; i++)
            {
                totalWidth += listView.Columns[i].Width;
            }
            int colTotalWidth = 0;
            //计算总列宽
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                colTotalWidth += listView.Columns[i].Width;
            }

            // Nothing changes when the columns already fill or exceed the width. The resize here
            // raises this event again, but that second pass finds total = width - 4 and stops.
            if (colTotalWidth != listViewWidth - 4 && colTotalWidth + 4 < listViewWidth)
            {
                //最后一列宽度为listview宽度跟前面列总宽度的差值
                listView.Columns[listView.Columns.Count - 1].Width = listViewWidth - totalWidth - 4;
            }
        }

        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Rows are painted by the ListView itself; only headers use custom drawing.
            e.DrawDefault = true;
        }

        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Sub-items likewise use default drawing.
            e.DrawDefault = true;
        }

        private void listView_SizeChanged(object sender, EventArgs e)
        {
            // Same fill rule as the width-change handler, applied when the grid is resized.
            // Assumes at least one column: with none, Columns[Count - 1] asks for index -1.
            ListView listView = (ListView)sender;
            //获取ListView控件的宽度
            int listViewWidth = listView.Width;
            int totalWidth = 0;

            //计算除了最后一列的宽度总和
            for (int i = 0; i < listView.Columns.Count - 1; i++)
            {
                totalWidth += listView.Columns[i].Width;
            }
            int colTotalWidth = 0;
            //计算总列宽
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                colTotalWidth += listView.Columns[i].Width;
            }

            if (colTotalWidth != listViewWidth - 4 && colTotalWidth + 4 < listViewWidth)
            {
                //最后一列宽度为listview宽度跟前面列总宽度的差值
                listView.Columns[listView.Columns.Count - 1].Width = listViewWidth - totalWidth - 4;
            }
        }
    }
}
