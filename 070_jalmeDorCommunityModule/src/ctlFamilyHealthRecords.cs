/*
 * Drives a WinForms screen for entering and editing a family health record. A controller object
 * does the data access, while this control fills and reads the widgets. A family reaches the
 * screen through m_objCurrentFamily, whose setter records a load mode in m_intIsSameFamily and
 * marks the tab pages stale; Activate then does its one-time setup and loads the family according
 * to that mode. Community choice runs as a cascade: the top community picker feeds a row of
 * per-level boxes built at run time, each filtered by its parent in the controller's community
 * table, and reaching the last level prepares the family-code list. m_mthSetView and
 * m_mthGetVoFromView convert between the form and a family record, and the print menu items build
 * or reuse one print tool that the PrintPage override drives.
 */
#region 命名空间引用
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Ehr.Control;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using CommunityModule_HealthRecordSVC_IWcf;

#endregion


namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 功能说明：家庭健康档案录入与编辑控件
    /// </summary>
    public class ctlFamilyHealthRecords : ctlCSBaseControl, IWorkItem
    {
        #region 属性声明
        /// <summary>
        /// Exposes the load mode kept in m_intIsSameFamily so code outside this class can request a
        /// reload; Activate reads it once and resets it to 0. The m_objCurrentFamily setter assigns
        /// 1 and 2; Activate also handles 3, which nothing in this class assigns.
        /// </summary>
        public int M_intIsSameFamily
        {
            get { return m_intIsSameFamily; }
            set { m_intIsSameFamily = value; }
        }

        /// <summary>
        /// 获取或设置当前家庭对象
        /// </summary>
        public clsFamilyRecord_VO m_objCurrentFamily
        {
            // Reads straight from the controller, so any load the controller performs changes what
            // this property returns without passing through the setter.
            get
            {
                return m_objController.m_objFamily;
            }
            set
            {
                // A null value skips all the bookkeeping but is still stored below, which clears
                // the controller's family.
                if (value != null)
                {
                    if (m_objController.m_objFamily != null)
                    {
                        // Family code changed and the incoming record has a positive sequence id:
                        // all three tab flags are marked stale and mode 1 (reload by id) is
                        // chosen. For example, holding code F1 and receiving F2 with id 57 gives
                        // mode 1.
                        if (m_objController.m_objFamily.m_strFamilyCord_chr != value.m_strFamilyCord_chr && value.m_lngSeqId_int>0)
                        {
                            this.m_blnTabPagesInit[0] = true;
                            this.m_blnTabPagesInit[1] = true;
                            this.m_blnTabPagesInit[2] = true;
                            m_intIsSameFamily = 1; 
                        }
                        else if (m_objController.m_objFamily.m_strFamilyCord_chr != value.m_strFamilyCord_chr && value.m_lngSeqId_int <= 0)
                        {
                            // Code changed but no positive id, so mode 2 reloads by family code
                            // instead. When both codes match, neither branch runs, and the mode
                            // and tab flags stay as they were.
                            this.m_blnTabPagesInit[0] = true;
                            this.m_blnTabPagesInit[1] = true;
                            this.m_blnTabPagesInit[2] = true;
                            m_intIsSameFamily = 2; 
                        }
                    }
                    else
                    {
                        // With no family held yet, mode 1 is chosen when the family has a sequence
                        // id, and mode 2 otherwise.
                        this.m_blnTabPagesInit[0] = true;
                        this.m_blnTabPagesInit[1] = true;
                        this.m_blnTabPagesInit[2] = true;
                        m_intIsSameFamily = value.m_lngSeqId_int > 0 ? 1 : 2;
                    }
                }
                // Stored in every case and after the flags, so the next Activate sees both the new
                // family and its mode.
                m_objController.m_objFamily = value;
            }
        } 
        #endregion

        #region 变量声明

        /// <summary>
        /// 家庭健康档案控制器
        /// </summary>
        private clsCtl_FamilyHealthRecord m_objController;

        /// <summary>
        /// 文本列表框控件
        /// </summary>
        private txtListView[] m_txtListAdd;

        /// <summary>
        /// 控件是否初始化
        /// </summary>
        private bool m_blnIsInit;

        /// <summary>
        /// 每个TabPage是否初始化
        /// </summary>
        private bool[] m_blnTabPagesInit;

        /// <summary>
        /// Filled by the controller's m_mthGetCSInfo from the family's community code just before
        /// the archive cover is printed, and passed to that print tool.
        /// </summary>
        private string m_strCSName;
        /// <summary>
        /// The six history lists are created on first use by the personal-info print and afterwards
        /// cleared and refilled, so each print hands the tool the same list objects with fresh
        /// contents.
        /// </summary>
        private List<clsAllergicRecord_VO> m_ListAllergicRecird;//过敏史
        private List<clsMemberMedical_VO> m_ListDiseaseHistory;//疾病史
        private List<clsOperationHistory_VO> m_ListOperationHistory;//手术史
        private List<clsWoundHistory_VO> m_ListWoundHistory;//外伤史
        private List<clsBloodHistory_VO> m_ListBloodHistory;//输血史
        private List<clsFamilyMedical_VO> m_ListFamilyHistory;//家族病史 

        /// <summary>
        /// Load mode read by Activate: 0 means nothing pending, 1 reloads by sequence id, 2 by
        /// family code, and 3 by code through m_mthGetFamilyAndMembersByCodeFromSelect. Activate
        /// sets it back to 0 before loading.
        /// </summary>
        internal int m_intIsSameFamily = 0; 

        /// <summary>
        /// 打印工具
        /// </summary>
        private infPrintTool objPrintTool; 

        /// <summary>
        /// 打印工具是否已初始化
        /// </summary>
        private bool m_blnPrintTool = false;
        #endregion

        #region 构造方法
        /// <summary>
        /// 默认构造方法
        /// </summary>
        public ctlFamilyHealthRecords()
        {
            InitializeComponent();
            // The controller is given this control and must exist before m_objCurrentFamily is
            // touched, because both its getter and setter go through the controller.
            m_objController = new clsCtl_FamilyHealthRecord(this);
            // The level boxes are built only by m_mthInitCurrentCS during the first Activate;
            // until then m_txtListAdd stays null.
            m_txtListAdd = null;
            m_blnIsInit = false;
            // Every tab starts marked stale, so the first visit to each tab asks the controller
            // for its data.
            m_blnTabPagesInit = new bool[] { true, true, true };
            // Columns are not generated from the bound tables. Each grid shows only its designer
            // columns, matched to table columns by DataPropertyName.
            m_dgvFamilyLiving.AutoGenerateColumns = false;
            m_dgvFamilyType.AutoGenerateColumns = false;
            m_dgvVisit.AutoGenerateColumns = false;
        } 
        #endregion

        #region 激活、保存、清屏、删除、打印、退出、子窗体集合

        /// <summary>
        /// 该方法在用户每次打开此控件时，何以实现其特有行为
        /// 如果控件多用户共享，这个方法可以在外部不关闭控件情况下，
        /// 激活控件重新加载数据
        /// </summary>
        public void Activate()
        {
            // One-time setup runs on the first activation only; later activations go straight to
            // the pending-load check below.
            if (!m_blnIsInit)
            {
                m_mthInitControls(); //初始化控件
                // Order matters here. The dictionary and employee tables must be loaded before the
                // pickers and grid columns below are wired, because their data sources read
                // m_dtDictSet and m_dtEmployee.
                m_objController.m_mthGetCSDictSet(); //获取字典配置
                m_objController.m_lngGetEmployee(); //获取医护人员列表
                m_mthInitCurrentCS(); //初始化当前社区数据
                m_mthInitOtherTxtListView(); //初始化其他文本列表框
                // The environment and toilet pickers are grids with check boxes. Each gets two
                // captioned columns, its dictionary subset and the two fields to bind, and
                // m_intPopertyColumnIndex is set to 0 here, replacing the designer's 1.
                m_txtDgvEntironment.m_mthDataGridViewInit(new string[] { "环境", "编码" },
                                                          new int[] { 250, 130 },
                                                          m_txtListEntironment_GetListDataSource());
                m_txtDgvEntironment.m_mthDataGridViewDataBind(new string[] { "dictname_vchr", "dictdefinecode_vchr" });
                m_txtDgvEntironment.m_intPopertyColumnIndex = 0;
                m_txtWashroom.m_mthDataGridViewInit(new string[] { "厕所类型", "编码" },
                                         new int[] { 100, 100 },
                                         m_txtWashroom_GetListDataSource());
                m_txtWashroom.m_mthDataGridViewDataBind(new string[] { "dictname_vchr", "dictdefinecode_vchr" });
                m_txtWashroom.m_intPopertyColumnIndex = 0;
                //初始化建档医生
                m_txtListCreateDoc.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                m_txtListCreateDoc.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                //初始化录入医生
                m_txtListEntryPerson.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                m_txtListEntryPerson.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                // Creator and entry person default to the logged-in employee, and the creation
                // date to today, written in the year-month-day form that the masked date box uses.
                m_dtpCreateDate.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                // Binds the assessment grids' drop-down columns, which needs the dictionary and
                // employee tables loaded above.
                m_mthInitFamilyAccess();
                // Set only after every step above has run.
                m_blnIsInit = true;             
            }
            // Mode 1: the family carries a sequence id, so it is reloaded by that id.
            if (m_intIsSameFamily == 1)
            {
                // The mode is cleared before loading so that a later activation with no new family
                // does not reload again. The assessment and visit grids are also emptied of the
                // previous family's rows.
                m_intIsSameFamily = 0;
                m_objController.m_mthClearAccessVisit(); //清除家庭评估与访视记录的datagridview
                // A family with no code means the resident belongs to no family. The user is told,
                // the screen falls back to blank defaults, the community and family-code boxes are
                // cleared too, and the method ends.
                if (string.IsNullOrEmpty(m_objCurrentFamily.m_strFamilyCord_chr))
                {
                    MessageBox.Show("该居民目前不属于任何家庭，请在家庭健康档案管理模块新建一个家庭或将该居民加入已有家庭。",
                                                        "提示",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Asterisk);
                    m_mthFalimyInfoClear();
                    m_txtListBelongToCS.Text = "";
                    m_txtListFamilyCode.Text = "";
                    return;
                }
                else
                {
                    // After the load, m_objCurrentFamily is checked again, because the getter
                    // reads the controller's family, which the load may have changed.
                    m_objController.m_lngGetFamilyAndMenbers(m_objCurrentFamily.m_lngSeqId_int, false);
                    if (m_objCurrentFamily != null)
                    {
                        // The community is resolved from the loaded record before m_mthSetFamily
                        // copies the family code and householder into the boxes.
                        m_objController.m_mthGetAndSetCS(m_objCurrentFamily.m_strcommunityCode_chr);
                        m_mthSetFamily(m_objCurrentFamily); //设置家庭信息
                    }
                }
            }
            else if (m_intIsSameFamily == 2)
            {
                // Mode 2 follows the same sequence as mode 1, but looks the family up by its code,
                // for records without a positive sequence id.
                m_intIsSameFamily = 0;
                m_objController.m_mthClearAccessVisit(); //清除家庭评估与访视记录的datagridview
                if (string.IsNullOrEmpty(m_objCurrentFamily.m_strFamilyCord_chr))
                {
                    MessageBox.Show("该居民目前不属于任何家庭，请在家庭健康档案管理模块新建一个家庭或将该居民加入已有家庭。",
                                                        "提示",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Asterisk);
                    m_mthFalimyInfoClear();
                    m_txtListBelongToCS.Text = "";
                    m_txtListFamilyCode.Text = "";
                    return;
                }
                else
                {
                    m_objController.m_mthGetFamilyAndMembersByCode(m_objCurrentFamily.m_strFamilyCord_chr, true);
                    if (m_objCurrentFamily != null)
                    {
                        m_objController.m_mthGetAndSetCS(m_objCurrentFamily.m_strcommunityCode_chr);
                        m_mthSetFamily(m_objCurrentFamily); //设置家庭信息
                    }
                }
            }
            else if (m_intIsSameFamily == 3)
            {
                // Mode 3 looks the family up by code through the controller's FromSelect variant;
                // only code outside this class can request it.
                m_intIsSameFamily = 0;
                m_objController.m_mthClearAccessVisit(); //清除家庭评估与访视记录的datagridview
                if (string.IsNullOrEmpty(m_objCurrentFamily.m_strFamilyCord_chr))
                {
                    MessageBox.Show("该居民目前不属于任何家庭，请在家庭健康档案管理模块新建一个家庭或将该居民加入已有家庭。",
                                                        "提示",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Asterisk);
                    m_mthFalimyInfoClear();
                    m_txtListBelongToCS.Text = "";
                    m_txtListFamilyCode.Text = "";
                    return;
                }
                else
                {
                    m_objController.m_mthGetFamilyAndMembersByCodeFromSelect(m_objCurrentFamily.m_strFamilyCord_chr, true);
                    if (m_objCurrentFamily != null)
                    {
                        m_objController.m_mthGetAndSetCS(m_objCurrentFamily.m_strcommunityCode_chr);
                        m_mthSetFamily(m_objCurrentFamily); //设置家庭信息
                    }
                }
            }
        }

        /// <summary>
        /// 继承接口的清空方法，此控件无此方法实现
        /// </summary>
        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 继承接口的删除方法，此控件无此方法实现
        /// </summary>
        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 关闭当前选项页面
        /// </summary>
        public void Exit()
        {
            // Detaches the control from the form that hosts it and then disposes it, which
            // releases the designer components through Dispose below.
            Form f = this.FindForm();
            f.Controls.Remove(this);
            this.Dispose();
        }

        /// <summary>
        /// 获取控件名称，继承接口属性
        /// </summary>
        public string ItemName
        {
            // The Name is set to the class name in InitializeComponent.
            get { return base.Name; }
        }

        /// <summary>
        /// 继承接口的打印方法，此控件无此方法实现
        /// </summary>
        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 继承接口的保存方法，此控件无此方法实现
        /// </summary>
        public void Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 获取控件标题描述
        /// </summary>
        public string Title
        {
            // AccessibleDescription holds the screen caption set in InitializeComponent.
            get { return base.AccessibleDescription; }
        }

        /// <summary>
        /// 按键事件
        /// </summary>
        /// <param name="e"></param>
        public void onKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            // The function keys match the toolbar captions: F2 new, F3 save, F4 delete, F5 query,
            // F6 change relation, F7 member move-out, F8 family move-out, F9 personal info and Esc
            // close. F1 opens the family query dialog behind the householder link. Each handler is
            // called with a null sender and null arguments, and none of them reads either.
            if (e.KeyCode == System.Windows.Forms.Keys.F2)
                m_cmdAddNew_Click(null, null);
            else if (e.KeyCode == System.Windows.Forms.Keys.F3)
                m_cmdSave_Click(null, null);
            else if (e.KeyCode == System.Windows.Forms.Keys.F4)
                m_cmdDelete_Click(null, null);
            else if (e.KeyCode == System.Windows.Forms.Keys.F5)
                m_cmdQuery_Click(null, null);
            else if (e.KeyCode == System.Windows.Forms.Keys.F6)
                m_cmdChangeHouse_Click(null, null);
            else if (e.KeyCode == System.Windows.Forms.Keys.F7)
                m_cmdTransfer_Click(null, null);
            else if (e.KeyCode == System.Windows.Forms.Keys.F8)
                m_cmdFamilyMoveOut_Click(null, null);
            else if (e.KeyCode == System.Windows.Forms.Keys.F9)
                m_cmdMamber_Click(null, null);
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                m_cmdExit_Click(null, null);
            else if (e.KeyCode == System.Windows.Forms.Keys.F1)
                this.m_lblHZXM_LinkClicked(null, null);
        }

        /// <summary>
        /// 关闭按钮，给级联的关闭方法
        /// </summary>
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Exit();
        }

        #endregion

        #region 控件初始化、赋值方法
        /// <summary>
        /// 初始化控件方法 
        /// </summary>
        private void m_mthInitControls()
        {
            //初始化数值输入控件
            clsCtl_Public c = new clsCtl_Public();
            c.m_mthSetSignlessInteger(new TextBoxBase[] { m_txtPostCode, this.m_txtFaMenberCount, m_txtFaMenberCount2 });
            c.m_mthSetSignlessFloat(new TextBoxBase[] { this.m_txtLiving });
        }

        /// <summary>
        /// 初始化当前社区数据
        /// </summary>
        private void m_mthInitCurrentCS()
        {
            // A non-positive return means the current community could not be read. The level boxes
            // are then never built, and m_txtListAdd stays null.
            if (m_objController.m_lngGetCurrentCS() <= 0)
            {
                MessageBox.Show("获取当前社区失败，请设置当前社区",
                                "家庭健康档案",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }
            clsColumns_VO[] clsColumns = new clsColumns_VO[] 
            {
                new clsColumns_VO("社区","communityname_vchr",HorizontalAlignment.Left,130),
                new clsColumns_VO("编号","communitycode_chr",HorizontalAlignment.Left,110)
            };
            m_txtListBelongToCS.m_mthInitListView(clsColumns);
            //初始化社区数据项
            m_txtListAdd = new txtListView[m_objController.m_intCurrentCSLevel];
            Size sizetemp;
            // Up to six levels, each box is 120 px wide. Beyond that the 600 px row is shared: for
            // example, 8 levels give 600 / 8 - 15 = 60 px each, using integer division.
            if (m_objController.m_intCurrentCSLevel <= 6)
            {
                sizetemp = new Size(120, 23);
            }
            else
            {
                //（600是当前tabpage宽度，-15是自动增加控件的位置间距）
                sizetemp = new Size((600 / m_objController.m_intCurrentCSLevel) - 15, 23);
            }            

            // Box 0 starts at x = 275, and each later box moves right by its width plus 15 px.
            // With 120 px boxes, box 1 sits at 260 + 120 + 30 = 410.
            for (int index = 0; index < m_txtListAdd.Length; index++)
            {
                m_txtListAdd[index] = new txtListView(this.components);
                m_txtListAdd[index].BorderStyle = BorderStyle.FixedSingle;
                m_txtListAdd[index].findDataMode = txtListView.findMode.左页为关键字;
                m_txtListAdd[index].Location = new Point(260 + (sizetemp.Width*index) + (15*(index+1)), 13);
                m_txtListAdd[index].m_blnFocuseShow = true;
                m_txtListAdd[index].m_blnPagination = false;
                m_txtListAdd[index].m_dtbDataSourse = null;
                m_txtListAdd[index].m_intDelayTime = 100;
                m_txtListAdd[index].m_intPageRows = 10;
                m_txtListAdd[index].m_ListViewAlign = txtListView.ListViewAlign.Left;
                m_txtListAdd[index].m_listViewSize = new System.Drawing.Point(260, 97);
                m_txtListAdd[index].m_strFieldsArr = new string[] { "communityname_vchr" };
                m_txtListAdd[index].m_strSaveField = "communitycode_chr";
                m_txtListAdd[index].m_strShowField = "communityname_vchr";
                m_txtListAdd[index].m_strSQL = null;
                m_txtListAdd[index].Size = sizetemp;
                m_txtListAdd[index].TabIndex = 26;
                // The name suffix is the box index. m_txtListAdd_ItemSelectedOk recovers it with
                // Substring(12), the length of "m_txtListAdd", so changing this prefix breaks that
                // lookup.
                m_txtListAdd[index].Name = "m_txtListAdd" + index.ToString();
                m_txtListAdd[index].ReadOnly = true;
                m_txtListAdd[index].BackColor = System.Drawing.Color.White;
                // Boxes start hidden; the selection handlers show a level only when its filtered
                // data has rows.
                m_txtListAdd[index].Visible = false;
                // Every level shares one data-source method and one selection handler, and the
                // handler tells the boxes apart by name.
                m_txtListAdd[index].GetListDataSource += new txtListView.EventExecuteGetDataMethod(m_txtListAdd_GetListDataSource);
                m_txtListAdd[index].ItemSelectedOK += new txtListView.EventItemSelectedOK(m_txtListAdd_ItemSelectedOk);
                this.panel1.Controls.Add(this.m_txtListAdd[index]);
            }
        }

        /// <summary>
        /// 数据项获取数据源方法
        /// </summary>
        private DataTable m_txtListAdd_GetListDataSource()
        {
            // Shows the children of the most recently chosen community. The shared DefaultView of
            // the controller's community table is filtered on parentcommunity_chr and then copied
            // with ToTable, so later filter changes by other pickers do not alter the rows
            // returned.
            m_objController.m_dtCurrentCS.DefaultView.RowFilter = "parentcommunity_chr = '" + m_objController.m_strChooseCS + "'";
            return m_objController.m_dtCurrentCS.DefaultView.ToTable();
        }

        /// <summary>
        /// 数据项选择OK
        /// </summary>
        private void m_txtListAdd_ItemSelectedOk(object s, EventArgs e)
        {
            m_mthFalimyInfoClear();//当选择社区数据项时，应先清空之前选择的数据，防止数据冲突          
            m_objController.m_strChooseCS = (s as txtListView).Value; //将前一个社区数据项的值赋给m_objController.m_strChooseCS表示选择的社区节点
            int index = 0;
            // For a box named "m_txtListAdd2" this gives 3, the first level below the one just
            // chosen.
            index = int.Parse((s as txtListView).Name.Substring(12)) + 1;//获取当前数据项后面数据项的索引
            for (; index < m_txtListAdd.Length; index++)//将此数据项后面的所有数据项Text和Vale赋空且隐藏
            {
                m_txtListAdd[index].Text = "";
                m_txtListAdd[index].Value = "";
                m_txtListAdd[index].Visible = false;
            }
            //当数据项是中间级时何处理
            index = int.Parse((s as txtListView).Name.Substring(12)) + 1;
            // If a deeper level exists, it gets the children of the new choice. The first time,
            // its list view is only built; after that it is refilled from
            // m_txtListAdd_GetListDataSource.
            if (index < m_txtListAdd.Length)
            {
                if (m_txtListAdd[index].m_listView == null)
                {
                    clsColumns_VO[] clsColumns = new clsColumns_VO[] 
                {
                    new clsColumns_VO("社区","communityname_vchr",HorizontalAlignment.Left,112)
                };
                    m_txtListAdd[index].m_mthInitListView(clsColumns);
                }
                else
                {
                    m_txtListAdd[index].m_dtbDataSourse = m_txtListAdd_GetListDataSource();
                    m_txtListAdd[index].m_mthFillData();
                }
                //判断数据项数据源不为空时显示
                if (m_txtListAdd[index].m_dtvDataSouse != null && m_txtListAdd[index].m_dtvDataSouse.Count > 0)
                {
                    m_txtListAdd[index].Visible = true;
                }
                else
                {
                    // When the chosen community has no children, the cascade ends here and the
                    // family-code list is prepared, as it is after choosing the deepest level.
                    m_txtListAdd[index].Visible = false;
                    m_mthTxtLisFamilyCodeInit();
                }
            }
            else//如果当前社区节点是末级节点则初始化家庭编号数据项
            {
                m_mthTxtLisFamilyCodeInit();
            }     
        }

        /// <summary>
        /// 所属社区ItemSelectedOK事件的方法代码
        /// </summary>
        private void m_txtListBelongToCS_ItemSelectedOK(object s, EventArgs e)
        {
            // Choosing a top community resets the whole cascade: m_strChooseCS becomes the new
            // choice, every level box is blanked and hidden, and level 0 is refilled with the new
            // community's children.
            if ((s as txtListView) != null)
            {
                m_objController.m_strChooseCS = (s as txtListView).Value;
                if (m_txtListAdd != null && m_txtListAdd.Length > 0)
                {
                    for (int i = 0; i < m_txtListAdd.Length; i++)
                    {
                        m_txtListAdd[i].Text = "";
                        m_txtListAdd[i].Value = "";
                        m_txtListAdd[i].Visible = false;
                    }                    
                    if (m_txtListAdd[0].m_listView == null)
                    {
                        clsColumns_VO[] clsColumns = new clsColumns_VO[] 
                        {
                            new clsColumns_VO("社区","communityname_vchr",HorizontalAlignment.Left,130),
                            new clsColumns_VO("编号","communitycode_chr",HorizontalAlignment.Left,110)
                        };
                        m_txtListAdd[0].m_mthInitListView(clsColumns);
                    }
                    else
                    {
                        m_txtListAdd[0].m_dtbDataSourse = m_txtListAdd_GetListDataSource();
                        m_txtListAdd[0].m_mthFillData();
                    }
                    if (m_txtListAdd[0].m_dtvDataSouse != null && m_txtListAdd[0].m_dtvDataSouse.Count > 0)
                    {
                        // Level 0 is shown, placed right after the community picker in tab order,
                        // and given focus so the user continues down the cascade.
                        m_txtListAdd[0].Visible = true;
                        m_txtListAdd[0].TabIndex = m_txtListBelongToCS.TabIndex + 1;
                        m_txtListAdd[0].Focus();  
                    }
                    else
                    {
                        m_txtListAdd[0].Visible = false;
                        m_mthTxtLisFamilyCodeInit();
                    }
                }
                else
                {
                    // With no level boxes (m_txtListAdd null or empty), the chosen community is
                    // itself the last level, so the family-code list is prepared at once.
                    m_mthTxtLisFamilyCodeInit();
                }
                //将邮政编码赋值给m_txtPostCode
                if (((s as txtListView).SelectedItem) != null)
                {
                    // The read-only post-code box is filled from the selected row's postalcode_chr
                    // column.
                    m_mthSetPostCodeAddress((s as txtListView).SelectedItem.Row);
                }               
            }
        }

        /// <summary>
        /// Does nothing for a null row; otherwise copies the row's postalcode_chr text into the
        /// post-code box, so the row's table must have that column.
        /// </summary>
        internal void m_mthSetPostCodeAddress(DataRow p_dr)
        {
            if (p_dr == null)
            {
                return;
            }
            this.m_txtPostCode.Text = p_dr["postalcode_chr"].ToString();
        }

        /// <summary>
        /// 初始化家庭编号数据项方法
        /// </summary>
        private void m_mthTxtLisFamilyCodeInit()
        {
            // The first call only builds the list view's columns. Later calls fetch a fresh family
            // list through m_txtListFamilyCode_GetListDataSource and refill the picker.
            if (this.m_txtListFamilyCode.m_listView == null)
            {
                clsColumns_VO[] clsColumns = new clsColumns_VO[]
                {
                    new clsColumns_VO("家庭编号","familycord_chr",HorizontalAlignment.Left,130),
                    new clsColumns_VO("户主","householdername_vchr",HorizontalAlignment.Left,110)
                };
                m_txtListFamilyCode.m_mthInitListView(clsColumns);
            }
            else
            {
                m_txtListFamilyCode.m_dtbDataSourse = m_txtListFamilyCode_GetListDataSource();
                m_txtListFamilyCode.m_mthFillData();
            }
        }

        /// <summary>
        /// 控件列表数据源提供方法组
        /// </summary>
        /// <returns>返回DataTable，列表的数据源</returns>
        private DataTable m_txtListBelongToCS_GetListDataSource()
        {
            // Level 0 gives no list, and level 1 returns the whole community table. Deeper levels
            // filter the shared DefaultView to children of m_strCurrentCSCode and return the table
            // itself rather than a filtered copy. The filter therefore lives on the view and is
            // replaced by the next picker that filters the same view.
            if (m_objController.m_intCurrentCSLevel == 0)
                return null;
            else if (m_objController.m_intCurrentCSLevel == 1)
            {
                return m_objController.m_dtCurrentCS;
            }
            else
            {
                m_objController.m_dtCurrentCS.DefaultView.RowFilter = "parentcommunity_chr = '" + m_objController.m_strCurrentCSCode + "'";
                return m_objController.m_dtCurrentCS;
            }
        }

        /// <summary>
        /// 清空家庭控件信息
        /// </summary>
        internal void m_mthFalimyInfoClear()
        {
            // Blanks the family fields, then writes the defaults: the logged-in employee as
            // creator and entry person, today's date and the hjalriria name. The defaults come
            // last, so the screen ends with them set.
            m_txtListFamilyCode.Text = "";
            m_txtHousehold.Text = "";
            m_txtHouseholdCode.Text = "";
            m_txtFixPhone.Text = "";
            m_txtMobilePhone.Text = "";
            m_txtHomeAddress.Text = "";
            m_txtFaMenberCount.Text = "";
            m_txtDgvEntironment.Text = "";
            m_txtWashroom.Text = "";
            m_txtListFamilyTpye.Text = "";
            m_txtLiving.Text = "";
            m_txtListFaHouse.Text = "";
            m_txtListDrinking.Text = "";
            m_txtListEarning.Text = "";
            m_txtListElding.Text = "";
            m_txtListDistance.Text = "";
            m_txtListCreateDoc.Text = "";
            m_txtListEntryPerson.Text = "";
            m_txtFaMenberCount2.Text = "";
            m_txtCreateOrgan.Text = "";
            // The masked date boxes are blanked by writing the mask's empty pattern. Other methods
            // compare against this same text to detect a missing date.
            m_dtpCreateDate.Text = "    年  月  日";
            //初始化迁出时期
            if (m_chkFamilyMove.Checked)
            {
                // Unticking raises m_chkFamilyMove_CheckedChanged, which disables the move-out
                // date and wipes it before the empty pattern is written here.
                m_chkFamilyMove.Checked = false;
                m_dtpMoveDat.Text = "    年  月  日";
            }
            // The member list and the three bound grids are emptied by dropping their items and
            // their data sources.
            this.m_listMember.Items.Clear();
            this.m_dgvFamilyType.DataSource = null;
            this.m_dgvFamilyLiving.DataSource = null;
            this.m_dgvVisit.DataSource = null;
            //初始化建档医生
            m_txtListCreateDoc.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            m_txtListCreateDoc.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            //初始化录入医生
            m_txtListEntryPerson.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            m_txtListEntryPerson.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            m_dtpCreateDate.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
            m_txtBelongCS.Text = "";
            m_txtCreateOrgan.Text = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            //初始化签约
            if (m_chkIsSigned.Checked)
            {
                // Unticking raises m_chkIsSigned_CheckedChanged, which disables the sign date and
                // remarks; the lines below then leave the date on its empty pattern.
                m_chkIsSigned.Checked = false;
                m_dtpSignDate.Text = "    年  月  日";
                m_dtpSignDate.Enabled = false;
                m_txtSignedRemarks.Text = null;
                m_txtSignedRemarks.Enabled = false;
            }
        }

        /// <summary>
        /// 初始化其他文本列表框控件
        /// </summary>
        private void m_mthInitOtherTxtListView()
        {
            //家庭类型
            clsColumns_VO[] clsColumns = new clsColumns_VO[]
            {
                new clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                new clsColumns_VO("类型","dictname_vchr",HorizontalAlignment.Left,100)
            };
            // Each dictionary picker shows a code column and a name column. The field list, saved
            // field and data source come from the designer, where dictionary pickers save
            // dictseqid_chr.
            m_txtListFamilyTpye.m_mthInitListView(clsColumns);
            //住房类型
            clsColumns = new clsColumns_VO[]
            {
                new clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                new clsColumns_VO("类型","dictname_vchr",HorizontalAlignment.Left,100)
            };
            m_txtListFaHouse.m_mthInitListView(clsColumns);
            //饮用水类型
            clsColumns = new clsColumns_VO[]
            {
                new clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                new clsColumns_VO("类型","dictname_vchr",HorizontalAlignment.Left,100)
            };
            m_txtListDrinking.m_mthInitListView(clsColumns);
            //家庭经济收入
            clsColumns = new clsColumns_VO[]
            {
                new clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                new clsColumns_VO("收入类型","dictname_vchr",HorizontalAlignment.Left,120)
            };
            m_txtListEarning.m_mthInitListView(clsColumns);
            //家庭燃料类型
            clsColumns = new clsColumns_VO[]
            {
                new clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                new clsColumns_VO("类型","dictname_vchr",HorizontalAlignment.Left,100)
            };
            m_txtListElding.m_mthInitListView(clsColumns);
            //最近医疗机构的距离
            clsColumns = new clsColumns_VO[]
            {
                new clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                new clsColumns_VO("距离","dictname_vchr",HorizontalAlignment.Left,100)
            };
            m_txtListDistance.m_mthInitListView(clsColumns);
            //建档医生
            clsColumns = new clsColumns_VO[]
            {
                new clsColumns_VO("工号","empno_chr",HorizontalAlignment.Left,60),
                new clsColumns_VO("姓名","lastname_vchr",HorizontalAlignment.Left,130),
                new clsColumns_VO("拼音码","pycode_chr",HorizontalAlignment.Left,50)
            };
            // Employee pickers add a pinyin-code column. They display lastname_vchr and save
            // empid_chr, which m_mthGetVoFromView stores as the doctor and entry-person ids.
            m_txtListCreateDoc.m_mthInitListView(clsColumns);
            //录入医生
            clsColumns = new clsColumns_VO[]
            {
                new clsColumns_VO("工号","empno_chr",HorizontalAlignment.Left,60),
                new clsColumns_VO("姓名","lastname_vchr",HorizontalAlignment.Left,130),
                new clsColumns_VO("拼音码","pycode_chr",HorizontalAlignment.Left,50)
            };
            m_txtListEntryPerson.m_mthInitListView(clsColumns);
        }

        /// <summary>
        /// 家庭编号数据项提供数据源
        /// </summary>
        /// <returns>返回DataTable</returns>
        private DataTable m_txtListFamilyCode_GetListDataSource()
        {
            // Asks the controller to fetch the short family list, and returns its table only when
            // the call reports a positive result; otherwise it returns null.
            if (m_objController.m_lngGetMinFamilyInfo() > 0)
                return m_objController.m_dtMinFamilyInfo;
            else
                return null;
        }

        /// <summary>
        /// 初始化居住环境数据源
        /// </summary>
        private DataTable m_txtListEntironment_GetListDataSource()
        {
            // Every dictionary picker filters the one shared dictionary table by dictkind_chr and
            // returns a ToTable copy, so later filter changes cannot disturb rows already handed
            // out. Before the dictionary is loaded, the source is null.
            if (m_objController.m_dtDictSet == null)
                return null;
            else
            {
                m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 4";
                return m_objController.m_dtDictSet.DefaultView.ToTable();
            }
        }

        /// <summary>
        /// 初始化厕所类型数据源
        /// </summary>
        private DataTable m_txtWashroom_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            else
            {
                // This is the toilet source passed to the grid picker in Activate;
                // m_txtListWashroom_GetListDataSource applies the same kind 10 filter.
                m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 10";
                return m_objController.m_dtDictSet.DefaultView.ToTable();
            }
        }

        /// <summary>
        /// 初始化家庭类型数据项数据源方法
        /// </summary>
        private DataTable m_txtListFamilyTpye_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            else
            {
                // Kind 5 is also the list behind the family-type column in m_mthInitFamilyAccess,
                // so both offer the same choices.
                m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 5";
                return m_objController.m_dtDictSet.DefaultView.ToTable();
            }
        }

        /// <summary>
        /// 初始化住房类型数据项数据源方法
        /// </summary>
        private DataTable m_txtListFaHouse_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            else
            {
                m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 6";
                return m_objController.m_dtDictSet.DefaultView.ToTable();
            }
        }

        /// <summary>
        /// 初始化饮用水类型数据项数据源方法
        /// </summary>
        private DataTable m_txtListDrinking_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            else
            {
                m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 7";
                return m_objController.m_dtDictSet.DefaultView.ToTable();
            }
        }

        /// <summary>
        /// 初始化家庭收入类型数据项数据源方法
        /// </summary>
        private DataTable m_txtListEarning_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            else
            {
                m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 8";
                return m_objController.m_dtDictSet.DefaultView.ToTable();
            }
        }

        /// <summary>
        /// 初始化家庭燃料类型数据项数据源方法
        /// </summary>
        private DataTable m_txtListElding_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            else
            {
                m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 9";
                return m_objController.m_dtDictSet.DefaultView.ToTable();
            }
        }

        /// <summary>
        /// 初始化厕所类型数据项数据源方法
        /// </summary>
        private DataTable m_txtListWashroom_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            else
            {
                m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 10";
                return m_objController.m_dtDictSet.DefaultView.ToTable();
            }
        }

        /// <summary>
        /// 初始化最近医疗机构的距离数据项数据源方法
        /// </summary>
        private DataTable m_txtListDistance_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            else
            {
                m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 11";
                return m_objController.m_dtDictSet.DefaultView.ToTable();
            }
        }

        /// <summary>
        /// 初始化建档医生数据项数据源方法
        /// </summary>
        private DataTable m_txtListCreateDoc_GetListDataSource()
        {
            // Both doctor pickers use the employee table as it is, with no filter and no copy.
            if (m_objController.m_dtEmployee == null)
                return null;
            else
            {
                return m_objController.m_dtEmployee;
            }
        }

        /// <summary>
        /// 初始化录入医生数据项数据源方法
        /// </summary>
        private DataTable m_txtListEntryPerson_GetListDataSource()
        {
            if (m_objController.m_dtEmployee == null)
                return null;
            else
            {
                return m_objController.m_dtEmployee;
            }
        }
        #endregion

        #region 控件事件方法组
        /// <summary>
        /// 迁出控件事件
        /// </summary>
        private void m_chkFamilyMove_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking enables the move-out date and unticking disables it; in both cases the date
            // text is wiped. m_mthSetView therefore ticks the box before it writes the stored
            // date.
            m_dtpMoveDat.Enabled = m_chkFamilyMove.Checked;
            m_dtpMoveDat.Text = "";
        }

        /// <summary>
        /// 家庭编号选择OK
        /// </summary>
        private void m_txtListFamilyCode_ItemSelectedOK(object s, EventArgs e)
        {
            // The previous family code is kept to detect whether this pick changes anything.
            string strFamilyCord = "";
            if (m_objCurrentFamily != null)
            {
                strFamilyCord = m_objCurrentFamily.m_strFamilyCord_chr;
            }
            // The picker saves seqid_int, so its Value is the family's sequence id, converted to a
            // long for the controller.
            m_objController.m_lngGetFamilyAndMenbers(Convert.ToInt64(m_txtListFamilyCode.Value), true); //根据家庭编号获取并设置家庭对象
            if (m_objCurrentFamily != null)
            {
                // Picking the same family again leaves the tab flags and grids as they are.
                if (strFamilyCord == m_objCurrentFamily.m_strFamilyCord_chr)
                {
                    return;
                }
                // A different family, or a failed load that leaves none, marks every tab stale.
                this.m_blnTabPagesInit[0] = true;
                this.m_blnTabPagesInit[1] = true;
                this.m_blnTabPagesInit[2] = true;
            }
            else
            {
                this.m_blnTabPagesInit[0] = true;
                this.m_blnTabPagesInit[1] = true;
                this.m_blnTabPagesInit[2] = true;
            }
            // The tab handler is called directly so the visible tab reloads at once. It returns
            // early when no family is held.
            tabControl1_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 初始化家庭评估记录和访视记录中的DataGridView数据项
        /// </summary>
        internal void m_mthInitFamilyAccess()
        {
            // Binds the drop-down columns of the assessment grids: family type to dictionary kind
            // 5, living cycle to kind 96, and both doctor columns to the employee table. Bound
            // cell values must match the ValueMember entries (dictseqid_chr or empid_chr). A value
            // missing from the list raises the grid's DataError, which the handlers below cancel
            // for these columns.
            if (m_objController.m_dtDictSet != null)
            {
                this.m_colFamilyType.DisplayMember = "dictname_vchr";
                this.m_colFamilyType.ValueMember = "dictseqid_chr";
                this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 5";
                // The view filter is changed between the two ToTable copies, so each column gets
                // its own snapshot.
                this.m_colFamilyType.DataSource = this.m_objController.m_dtDictSet.DefaultView.ToTable();
                this.m_colFamilyCycle.DisplayMember = "dictname_vchr";
                this.m_colFamilyCycle.ValueMember = "dictseqid_chr";
                this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 96";
                this.m_colFamilyCycle.DataSource = this.m_objController.m_dtDictSet.DefaultView.ToTable();
            }
            if (m_objController.m_dtEmployee != null)
            {
                this.m_colFamilyTypeDoc.DisplayMember = "lastname_vchr";
                this.m_colFamilyTypeDoc.ValueMember = "empid_chr";
                this.m_colFamilyTypeDoc.DataSource = this.m_objController.m_dtEmployee;
                this.m_colCycleDoc.DisplayMember = "lastname_vchr";
                this.m_colCycleDoc.ValueMember = "empid_chr";
                this.m_colCycleDoc.DataSource = this.m_objController.m_dtEmployee;
            }
        }

        /// <summary>
        /// 清空文本框数据
        /// </summary>
        internal void m_mthClear()
        {
            // Blanks the family fields and also the pickers' stored Values and the post code.
            // m_mthFalimyInfoClear, by contrast, keeps the post code, empties the member list and
            // grids, and writes the login and date defaults. Unticking the move-out box also runs
            // its CheckedChanged handler.
            m_txtHousehold.Text = "";
            m_txtHouseholdCode.Text = "";
            m_txtFixPhone.Text = "";
            m_txtMobilePhone.Text = "";
            m_txtPostCode.Text = "";
            m_txtHomeAddress.Text = "";
            m_txtFaMenberCount.Text = "";
            m_txtFixPhone.Text = "";
            m_txtMobilePhone.Text = "";
            m_txtListFamilyTpye.Text = "";
            m_txtListFamilyTpye.Value = "";
            m_txtLiving.Text = "";
            m_txtListFaHouse.Text = "";
            m_txtListFaHouse.Value = "";
            m_txtListDrinking.Text = "";
            m_txtListDrinking.Value = "";
            m_txtListEarning.Text = "";
            m_txtListEarning.Value = "";
            m_txtListElding.Text = "";
            m_txtListElding.Value = "";
            m_txtListDistance.Text = "";
            m_txtListDistance.Value = "";
            m_txtListCreateDoc.Text = "";
            m_txtListCreateDoc.Value = "";
            m_txtListEntryPerson.Text = "";
            m_txtListEntryPerson.Value = "";
            m_dtpCreateDate.Text = "";
            m_chkFamilyMove.Checked = false;
            m_dtpMoveDat.Text = "";
            m_txtBelongCS.Text = "";
        }

        /// <summary>
        /// 设置显示界面方法
        /// </summary>
        /// <param name="p_objRecord">需要显示到界面上的家庭对象</param>
        internal void m_mthSetView(clsFamilyRecord_VO p_objRecord)
        {
            // Each picker gets its display name as Text and its numeric id as Value, the pairing
            // that m_mthGetVoFromView reads back.
            m_txtHousehold.Text = p_objRecord.m_strInhabitantName;
            m_txtHouseholdCode.Text = p_objRecord.m_strInhabitantCode_chr;
            m_txtFixPhone.Text = p_objRecord.m_strFixPhone_vchr;
            m_txtMobilePhone.Text = p_objRecord.m_strMobilePhone_vchr;
            m_txtPostCode.Text = p_objRecord.m_strPostalCode_chr;
            m_txtHomeAddress.Text = p_objRecord.m_strHomeAddress_vchr;
            m_txtFaMenberCount.Text = p_objRecord.m_intMemberCount_int.ToString();
            this.m_txtDgvEntironment.Text = p_objRecord.m_strEntironment;
            // After the text is set, each grid picker's check boxes are set from that text so the
            // drop-down matches the stored value.
            this.m_txtDgvEntironment.m_mthSetCheckBoxByText();
            this.m_txtWashroom.Text = p_objRecord.m_strWashroom;
            this.m_txtWashroom.m_mthSetCheckBoxByText();
            m_txtListFamilyTpye.Text = p_objRecord.m_strFamilyType;
            m_txtListFamilyTpye.Value = p_objRecord.m_intFamilyType_int.ToString();
            m_txtLiving.Text = p_objRecord.m_dblHouseArea_int.ToString();
            m_txtListFaHouse.Text = p_objRecord.m_strFamilyHouse;
            m_txtListFaHouse.Value = p_objRecord.m_intFamilyHouse_int.ToString();
            m_txtListDrinking.Text = p_objRecord.m_strDrinking;
            m_txtListDrinking.Value = p_objRecord.m_intDrinking_int.ToString();
            m_txtListEarning.Text = p_objRecord.m_strEarning;
            m_txtListEarning.Value = p_objRecord.m_intEarning_int.ToString();
            m_txtListElding.Text = p_objRecord.m_strElding;
            m_txtListElding.Value = p_objRecord.m_intElding_int.ToString();
            m_txtListDistance.Text = p_objRecord.m_strDistance;
            m_txtListDistance.Value = p_objRecord.m_intDistance_int.ToString();
            m_txtListCreateDoc.Text = p_objRecord.m_strCreateDoctorName;
            m_txtListCreateDoc.Value = p_objRecord.m_strCreateDoctorId_chr;
            m_txtListEntryPerson.Text = p_objRecord.m_strEntryPersonName_vchr;
            m_txtListEntryPerson.Value = p_objRecord.m_strEntryPersonID_chr;
            // Any positive m_intIsSigned counts as signed, and only then is the sign date shown. A
            // DateTime.MinValue date is written as an empty string.
            this.m_chkIsSigned.Checked = p_objRecord.m_intIsSigned > 0 ? true : false;
            if (m_chkIsSigned.Checked)
            {
                this.m_dtpSignDate.Enabled = true;
                this.m_dtpSignDate.Text = p_objRecord.m_datSigneddate != DateTime.MinValue ? p_objRecord.m_datSigneddate.ToString("yyyy年MM月dd日") : "";
                this.m_txtSignedRemarks.Text = p_objRecord.m_strSignedRemarks.ToString();
            }
            else
            {
                this.m_dtpSignDate.Text = "    年  月  日";
                this.m_dtpSignDate.Enabled = false;
                this.m_txtSignedRemarks.Text = "";
                this.m_txtSignedRemarks.Enabled = false;
            }
            m_txtCreateOrgan.Text = p_objRecord.m_strCreateOrgan_vchr;
            m_txtFaMenberCount2.Text = p_objRecord.m_intMemberCount2_int.ToString();
            m_dtpCreateDate.Text = p_objRecord.m_datCreateDate_dat != DateTime.MinValue ? p_objRecord.m_datCreateDate_dat.ToString("yyyy年MM月dd日") : "";
            // Moved out is stored as 0: a value of 0 ticks the box, and any other value leaves it
            // clear, the reverse of m_mthGetVoFromView. The box is ticked before the date is
            // written because the tick handler wipes the date.
            m_chkFamilyMove.Checked = p_objRecord.m_intMoveout_int == 0 ? true : false;
            if (m_chkFamilyMove.Checked)
            {
                m_dtpMoveDat.Text = p_objRecord.m_datMoveoutdate_dat != DateTime.MinValue ? p_objRecord.m_datMoveoutdate_dat.ToString("yyyy年MM月dd日") : "";
            }
            DataRow[] drAry;
            List<string> listCSName = new List<string>();
            // Builds the community path by climbing from the family's community through
            // parentcommunity_chr, collecting names leaf first. The climb stops when a code does
            // not match exactly one row, or when the parent is the current community. Example:
            // family in C3, C3's parent C2, and C2's parent the current community C1 give names
            // [C3, C2].
            if (m_objController.m_dtCurrentCS != null)
            {
                string strTemp = p_objRecord.m_strcommunityCode_chr;
                while (true)
                {
                    drAry = m_objController.m_dtCurrentCS.Select("communitycode_chr = '" + strTemp + "'");
                    if (drAry != null && drAry.Length == 1)
                    {
                        listCSName.Add(drAry[0]["communityname_vchr"].ToString());
                        strTemp = drAry[0]["parentcommunity_chr"].ToString();
                    }
                    else
                    {
                        break;
                    }
                    if (strTemp == m_objController.m_strCurrentCSCode)
                        break;
                }
            }
            string str = string.Empty;
            // Reversing gives the path top down, so the example shows "C2C3" in the belong-to box,
            // and m_mthSetCS puts C2 in the community picker and C3 in level box 0.
            for (int i = listCSName.Count - 1; i >= 0; i--)
                str += listCSName[i].ToString();
            m_txtBelongCS.Text = str;
            m_mthSetCS(listCSName.ToArray());
            m_txtListFamilyCode.Text = p_objRecord.m_strFamilyCord_chr;
        }

        /// <summary>
        /// 根据社区名称数组p_strCSNameArr赋值社区选择
        /// </summary>
        /// <param name="p_strCSNameArr">社区名称数组</param>
        internal void m_mthSetCS(string[] p_strCSNameArr)
        {
            // Takes community names leaf first, as m_mthSetView builds them. The last name goes to
            // the top community picker, and the rest fill level boxes from index 0 onward in
            // reverse order. Only text and visibility change; Values and m_strChooseCS are left
            // alone, unlike the two-array overload.
            if (p_strCSNameArr == null)
                return;
            if (p_strCSNameArr.Length <= 0)
                return;
            m_txtListBelongToCS.Text = p_strCSNameArr[p_strCSNameArr.Length - 1];
            // The top picker's text is already set at this point. If the path has more names than
            // there are level boxes, the user is warned with both counts and no box is filled: for
            // example, 2 boxes and 3 names warn, while 3 boxes and 3 names pass.
            if (m_txtListAdd.Length < p_strCSNameArr.Length)
            {
                MessageBox.Show("您选择的居民不属于当前社区，请设置社区字典。\n "
                    + "当前字典设置为" + Convert.ToInt32(m_txtListAdd.Length).ToString()
                    + "级 小于 您选择的居民所在社区为" + Convert.ToInt32(p_strCSNameArr.Length).ToString() + "级",
                    "社区管理", MessageBoxButtons.OK);
            }
            else
            {
                int index = 0;
                // ic starts at the second-to-last name because the last one is already in the top
                // picker; with [C3, C2], only C3 lands in box 0.
                for (int ic = p_strCSNameArr.Length - 2; ic >= 0; ic--)
                {
                    m_txtListAdd[index].Text = p_strCSNameArr[ic];
                    m_txtListAdd[index].Visible = true;
                    index++;
                }
            }          
        }

        /// <summary>
        /// 将文本数据通过传引用参数传出去 
        /// (根据显示界面写入到家庭对象中)
        /// </summary>
        internal void m_mthGetVoFromView(ref clsFamilyRecord_VO p_objRecord)
        {
            // The community code saved is the deepest community chosen in the cascade, held in
            // m_strChooseCS, and not any text on the screen.
            p_objRecord.m_strcommunityCode_chr = m_objController.m_strChooseCS;
            p_objRecord.m_strInhabitantName = m_txtHousehold.Text;
            p_objRecord.m_strInhabitantCode_chr = m_txtHouseholdCode.Text;
            p_objRecord.m_strFixPhone_vchr = m_txtFixPhone.Text;
            p_objRecord.m_strMobilePhone_vchr = m_txtMobilePhone.Text;
            p_objRecord.m_strPostalCode_chr = m_txtPostCode.Text;
            p_objRecord.m_strHomeAddress_vchr = m_txtHomeAddress.Text;
            // An empty numeric box becomes 0. Non-empty text goes through Convert, which throws on
            // text that is not a number.
            p_objRecord.m_intMemberCount_int = string.IsNullOrEmpty(m_txtFaMenberCount.Text) ? 0 : Convert.ToInt32(m_txtFaMenberCount.Text);
            p_objRecord.m_strEntironment = m_txtDgvEntironment.Text;
            p_objRecord.m_strWashroom = m_txtWashroom.Text;
            p_objRecord.m_strFamilyType = m_txtListFamilyTpye.Text;
            // For pickers, an empty display text gives 0 even if a Value remains. Otherwise the
            // Value, a dictionary sequence id, is parsed as the integer.
            p_objRecord.m_intFamilyType_int = string.IsNullOrEmpty(m_txtListFamilyTpye.Text) ? 0 : Convert.ToInt32(m_txtListFamilyTpye.Value);
            p_objRecord.m_dblHouseArea_int = string.IsNullOrEmpty(m_txtLiving.Text) ? 0 : Convert.ToDouble(m_txtLiving.Text);
            p_objRecord.m_strFamilyHouse = m_txtListFaHouse.Text;
            p_objRecord.m_intFamilyHouse_int = string.IsNullOrEmpty(m_txtListFaHouse.Text) ? 0 : Convert.ToInt32(m_txtListFaHouse.Value);
            p_objRecord.m_strDrinking = m_txtListDrinking.Text;
            p_objRecord.m_intDrinking_int = string.IsNullOrEmpty(m_txtListDrinking.Text) ? 0 : Convert.ToInt32(m_txtListDrinking.Value);
            p_objRecord.m_strEarning = m_txtListEarning.Text;
            p_objRecord.m_intEarning_int = string.IsNullOrEmpty(m_txtListEarning.Text) ? 0 : Convert.ToInt32(m_txtListEarning.Value);
            p_objRecord.m_strElding = m_txtListElding.Text;
            p_objRecord.m_intElding_int = string.IsNullOrEmpty(m_txtListElding.Text) ? 0 : Convert.ToInt32(m_txtListElding.Value);
            p_objRecord.m_strDistance = m_txtListDistance.Text;
            p_objRecord.m_intDistance_int = string.IsNullOrEmpty(m_txtListDistance.Text) ? 0 : Convert.ToInt32(m_txtListDistance.Value);
            p_objRecord.m_strCreateDoctorName = m_txtListCreateDoc.Text;
            p_objRecord.m_strCreateDoctorId_chr = m_txtListCreateDoc.Value;
            p_objRecord.m_strEntryPersonName_vchr = m_txtListEntryPerson.Text;
            p_objRecord.m_strEntryPersonID_chr = m_txtListEntryPerson.Value;
            // A creation date still on the empty mask pattern becomes DateTime.MinValue. Anything
            // else is parsed by Convert.ToDateTime under the current culture.
            p_objRecord.m_datCreateDate_dat = m_dtpCreateDate.Text != "    年  月  日" ? Convert.ToDateTime(m_dtpCreateDate.Text) : DateTime.MinValue;
            // Ticked means moved out and is stored as 0; unticked is stored as 1. A move-out date
            // is kept only when the box is ticked and the date is filled in.
            p_objRecord.m_intMoveout_int = m_chkFamilyMove.Checked ? 0 : 1;
            if (m_chkFamilyMove.Checked && m_dtpMoveDat.Text != "    年  月  日")
            {
                p_objRecord.m_datMoveoutdate_dat = Convert.ToDateTime(m_dtpMoveDat.Text);
            }
            else
            {
                p_objRecord.m_datMoveoutdate_dat = DateTime.MinValue;
            }
            p_objRecord.m_strCreateOrgan_vchr = this.m_txtCreateOrgan.Text.Trim();
            p_objRecord.m_intMemberCount2_int = string.IsNullOrEmpty(m_txtFaMenberCount2.Text) ? 0 : Convert.ToInt32(m_txtFaMenberCount2.Text);
            // An unsigned record is saved with flag 0, a MinValue date and empty remarks, whatever
            // the disabled controls still hold.
            if (m_chkIsSigned.Checked)
            {
                p_objRecord.m_intIsSigned = 1;
                p_objRecord.m_datSigneddate = m_dtpSignDate.Text != "    年  月  日" ? Convert.ToDateTime(m_dtpSignDate.Text.ToString()) : DateTime.MinValue;
                p_objRecord.m_strSignedRemarks = m_txtSignedRemarks.Text;
            }
            else
            {
                p_objRecord.m_intIsSigned = 0;
                p_objRecord.m_datSigneddate = DateTime.MinValue;
                p_objRecord.m_strSignedRemarks = "";
            }
        }

        /// <summary>
        /// 检查非空性并提示处理（若为空返回true,不为空返回false）
        /// </summary>
        internal bool m_blnCheckedNullValue()
        {
            // Checks required fields in this order and stops at the first gap: it shows a message,
            // focuses the field and returns true. The order is address, post code, creating
            // doctor, entry person, creation date, and the move-out date only when the family is
            // marked moved out. Returning false means every required field is present.
            bool blnResult = false;
            //家庭地址
            if (string.IsNullOrEmpty(m_txtHomeAddress.Text.Trim()))
            {
                blnResult = true;
                MessageBox.Show("家庭地址不能为空。",
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                m_txtHomeAddress.Focus();
                return blnResult;
            }
            //邮政编码
            if (string.IsNullOrEmpty(m_txtPostCode.Text.Trim()))
            {
                // The post-code box is read-only, so an empty post code means none came from a
                // community pick, a loaded record or the new-family dialog.
                blnResult = true;
                MessageBox.Show("邮政编码不能为空。",
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                m_txtPostCode.Focus();
                return blnResult;
            }
            //建档医生
            if (string.IsNullOrEmpty(m_txtListCreateDoc.Text))
            {
                blnResult = true;
                MessageBox.Show("请选择建档医生。",
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                m_txtListCreateDoc.Focus();
                return blnResult;
            }
            //录入医生
            if (string.IsNullOrEmpty(m_txtListEntryPerson.Text))
            {
                blnResult = true;
                MessageBox.Show("请选择录入医生。",
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                m_txtListEntryPerson.Focus();
                return blnResult;
            }
            //建档日期
            if (m_dtpCreateDate.Text == "    年  月  日")
            {
                // A blank masked date still shows its empty pattern, so the text is compared with
                // that pattern rather than tested for emptiness.
                blnResult = true;
                MessageBox.Show("请选择建档日期。",
                                "家庭健康档案",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                m_dtpCreateDate.Focus();
                return blnResult;
            }
            if (m_chkFamilyMove.Checked)
            {
                if (m_dtpMoveDat.Text == "    年  月  日")
                {
                    blnResult = true;
                    MessageBox.Show("请选家庭迁出日期。",
                                    "家庭健康档案",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    m_dtpMoveDat.Focus();
                    return blnResult;
                }
            }
            return blnResult;
        }

        internal void m_mthSetFamily(clsFamilyRecord_VO p_objRecord)
        {
            // Fills the family code (as both text and value) and the householder's name and code
            // from m_objCurrentFamily; nothing happens when no family is held.
            if (m_objCurrentFamily != null)
            {
                m_txtListFamilyCode.Text = m_objCurrentFamily.m_strFamilyCord_chr;
                m_txtListFamilyCode.Value = m_objCurrentFamily.m_strFamilyCord_chr;
                m_txtHousehold.Text = m_objCurrentFamily.m_strInhabitantName;
                m_txtHouseholdCode.Text = m_objCurrentFamily.m_strInhabitantCode_chr;
            }
        }

        internal void m_mthSetCS(string[] p_strCSCodeArr, string[] p_strCSNameArr)
        {
            // Both arrays must be non-null, of equal length and non-empty, and ordered leaf first
            // like the one-array overload.
            if (p_strCSCodeArr == null || p_strCSNameArr == null)
                return;
            if (p_strCSCodeArr.Length != p_strCSNameArr.Length)
                return;
            if (p_strCSCodeArr.Length <= 0)
                return;
            m_txtListBelongToCS.Text = p_strCSNameArr[p_strCSNameArr.Length - 1];
            m_txtListBelongToCS.Value = p_strCSCodeArr[p_strCSCodeArr.Length - 1];
            // m_strChooseCS is rewritten at each level, so it ends on the code at index 0, the
            // deepest community; with a single element it stays the top code. m_mthGetVoFromView
            // saves this code.
            m_objController.m_strChooseCS = m_txtListBelongToCS.Value;
            int index = 0;
            for (int ic = p_strCSNameArr.Length - 2; ic >= 0; ic--)
            {
                m_txtListAdd[index].Text = p_strCSNameArr[ic];
                m_txtListAdd[index].Value = p_strCSCodeArr[ic];
                m_objController.m_strChooseCS = m_txtListAdd[index].Value;
                m_txtListAdd[index].Visible = true;
                index++;
            }
        }
        #endregion

        #region 其他方法
        /// <summary>
        /// 保存按钮
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // The save goes to the controller only when the required-field check finds no gap.
            if (!m_blnCheckedNullValue())
               m_objController.m_mthSave();
        }

        /// <summary>
        /// 点击查找居民按钮
        /// </summary>
        private void m_cmdMamber_Click(object sender, EventArgs e)
        {
            m_mthShowMemberInfo();
        }
        private void m_mthShowMemberInfo()
        {
            // A selected member row with a resident record in its Tag is required. m_listMember
            // allows single selection only, so item 0 is the selection.
            if (m_listMember.SelectedItems == null || m_listMember.SelectedItems.Count <= 0 || m_listMember.SelectedItems[0].Tag == null)
            {
                MessageBox.Show("请选择家庭成员。",
                                "家庭健康档案",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return;
            }
            clsCtl_SameFuctionInModules.m_mthViewInhabitant(m_listMember.SelectedItems[0].Tag as clsInhabitantRecord_VO, 1, this.FindForm());
        }

        /// <summary>
        /// 查询打开的控件中是否有模块（p_strModuleName）已打开，如果有返回模块控件明细数组下标,否则返回-1
        /// </summary>
        /// <param name="p_strModuleName">模块名称</param>
        /// <param name="p_lvOpenList">控件明细数组</param>
        /// <returns>返回在打开明细中是否以模块模块名称命名的控件数组下标,否则返回-1</returns>
        internal int m_intFindOpenModule(string p_strModuleName, ListView p_lvOpenList)
        {
            // Scans the first-column texts in order and returns the index of the first exact
            // match, or -1 when nothing matches or the list is empty. For example, items "A" and
            // "B" with the name "B" give 1.
            if (p_lvOpenList.Items.Count > 0)
            {
                for (int ic = 0; ic < p_lvOpenList.Items.Count; ic++)
                {
                    if (p_lvOpenList.Items[ic].SubItems[0].Text == p_strModuleName)
                        return ic;
                }
                return -1;
            }
            return -1;
        }

        //成员信息列表双击事件
        private void m_listHabit_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking a member row does the same as the personal-info button.
            m_cmdMamber_Click(null, null);
        }

        /// <summary>
        /// 点击查询按钮的方法
        /// </summary>
        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            m_objController.m_mthShowFamilyQuery();
        }

        /// <summary>
        /// 成员迁出按钮
        /// </summary>
        private void m_cmdTransfer_Click(object sender, EventArgs e)
        {
            m_mthMemberOut();
        }
        private void m_mthMemberOut()
        {
            if (m_listMember.SelectedItems == null || m_listMember.SelectedItems.Count <= 0 || m_listMember.SelectedItems[0].Tag == null)
            {
                MessageBox.Show("请选择要迁出的家庭成员。",
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return;
            }
            clsInhabitantRecord_VO objInhabitant = m_listMember.SelectedItems[0].Tag as clsInhabitantRecord_VO;
            // A member whose relation text contains "户主" (householder) is refused, so the
            // householder cannot leave; the relation has to be changed first.
            if (objInhabitant.m_strREHOUSEHOLDER_VCHR.Contains("户主"))
            {
                MessageBox.Show("户主不能迁出，请修改户主关系后再做迁出操作。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_objController.m_mthMemberMoveOut(m_listMember.SelectedItems[0].Tag as clsInhabitantRecord_VO);
        }

        /// <summary>
        /// 成员迁入
        /// </summary>
        private void m_mthMemberIn()
        {
            m_objController.m_mthMemberMoveIn();
        }

        /// <summary>
        /// 家庭迁出按钮
        /// </summary>
        private void m_cmdFamilyMoveOut_Click(object sender, EventArgs e)
        {
            // Family move-out needs a loaded family; the controller does the rest.
            if (m_objCurrentFamily != null)
            {
                m_objController.m_mthFamilyMoveOut();
            }
            else
            {
                MessageBox.Show("请先选择家庭。",
                               "提示",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 改变选项卡时事件
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab data is loaded lazily and only when a family is held. Tab 0, the member list, is
            // not handled here.
            if (m_objCurrentFamily == null)
                return;
            switch (tabControl1.SelectedIndex)
            {
                case 1:
                    // The first visit after a family change clears the flag and asks the
                    // controller to load the assessment data. Later visits rebind the grids to the
                    // tables the controller already holds.
                    if (this.m_blnTabPagesInit[1])
                    {
                        this.m_blnTabPagesInit[1] = false;
                        this.m_objController.m_mthGetFamilyAccess();
                    }
                    else
                    {
                        this.m_dgvFamilyType.DataSource = this.m_objController.m_dtFamilyType;
                        this.m_dgvFamilyLiving.DataSource = this.m_objController.m_dtFamilyLiving;
                    }
                    break;
                case 2:
                    // Visit records on tab 2 follow the same pattern, using flag 2.
                    if (this.m_blnTabPagesInit[2])
                    {
                        this.m_blnTabPagesInit[2] = false;
                        this.m_objController.m_mthGetFamilyVisit();
                    }
                    else
                    {
                        this.m_dgvVisit.DataSource = this.m_objController.m_dtPeriodvisit;
                    }
                    break;
            }
        }

        /// <summary>
        /// 家庭评估记录中的DataGridView数据项错误弹出提示框
        /// </summary>
        private void m_dgvFamilyType_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Columns 0 and 2 are the family-type and doctor drop-downs. A stored value missing
            // from their lists is ignored by cancelling the error, while errors in other columns
            // show the error context.
            if (e.ColumnIndex == 0 || e.ColumnIndex == 2)
            {
                e.Cancel = true;
            }
            else
                MessageBox.Show(e.Context.ToString(),
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
        }

        /// <summary>
        /// 家庭生活周期列表中的DataGridView数据项错误弹出提示框
        /// </summary>
        private void m_dgvFamilyLiving_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Columns 0 and 3 are the living-cycle and doctor drop-downs and are cancelled
            // quietly; other columns show the exception message.
            if (e.ColumnIndex == 0 || e.ColumnIndex == 3)
            {
                e.Cancel = true;
            }
            else
                MessageBox.Show(e.Exception.Message,
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
        }

        /// <summary>
        /// 家庭功能评估列表中的DataGridView数据项错误弹出提示框
        /// </summary>
        private void m_dgvFamilyFuction_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                e.Cancel = true;
            }
            else
                MessageBox.Show(e.Exception.Message,
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
        }

        /// <summary>
        /// 添加家庭评估项目（家庭访视）中的DataGridView数据项错误弹出提示框
        /// </summary>
        private void m_dgvVisit_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Visit grid errors are always reported, and the failing cell is made current again so
            // the user can correct it.
            MessageBox.Show(e.Exception.Message,
                            "提示",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            m_dgvVisit.CurrentCell = m_dgvVisit[e.ColumnIndex, e.RowIndex];
        }

        /// <summary>
        /// 修改与户主关系按钮
        /// </summary>
        private void m_cmdChangeHouse_Click(object sender, EventArgs e)
        {
            // Changing relations needs a family with at least one member in the controller's list.
            if (m_objCurrentFamily == null)
            {
                MessageBox.Show("请先选择家庭。",
                               "提示",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                return;
            }
            if (m_objController.m_objListMember == null || m_objController.m_objListMember.Count <= 0)
            {
                MessageBox.Show("该家庭无家庭成员。",
                               "提示",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                return;
            }
            m_objController.m_mthShowModifyRelation();
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            // Deletion goes ahead only while the member list shows at most one row; with more, the
            // user is told to remove the members first. The controller deletes by family code.
            if (m_objCurrentFamily != null)
            {
                int strCount = 0;
                m_objController.m_mthCalculateMemberCount(m_objCurrentFamily.m_strFamilyCord_chr, out strCount);
                if (m_listMember.Items.Count > 1)
                {
                    MessageBox.Show("请先移除此家庭的所有成员！",
                                   "信息提示",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    m_objController.m_blnDeleteFamily(m_objCurrentFamily.m_strFamilyCord_chr);
                    MessageBox.Show("删除成功!");
                }
            }
            else
            {
                MessageBox.Show("请先选择家庭。",
                               "提示",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 回车转换成TAB按键
        /// </summary>
        private void m_txtEnter_KeyDown(object sender, KeyEventArgs e)
        {
            //当按下Enter键，
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {

                //向当前活动窗口发送TAB
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// 文本框只能输入数字
        /// </summary>
        private void m_txtInputNumable(object sender, KeyPressEventArgs e)
        {
            // Lets digits and backspace (character 8) through and swallows every other key by
            // marking it handled. Pasted text does not raise KeyPress, so this handler does not
            // filter it.
            if (e.KeyChar >= '0' && e.KeyChar <= '9') //如果输入数字则正常执行
            {
                e.Handled = false;
            }
            else if (e.KeyChar == (char)8) //如果输入退格则正常执行
            {
                e.Handled = false;
            }
            else //如果输入非数字则换成空
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 基本信息groupbox enter事件
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 个人信息菜单点击事件
        /// </summary>
        private void m_tsmiGRXX_Click(object sender, EventArgs e)
        {
            m_mthShowMemberInfo();
        }

        /// <summary>
        /// 修改与户主关系菜单点击事件
        /// </summary>
        private void m_tsmtHZGX_Click(object sender, EventArgs e)
        {
            // The menu version of the relation change does nothing, without a message, when there
            // is no family or no members; the toolbar button shows messages in those cases.
            if (m_objCurrentFamily == null || m_objController.m_objListMember == null || m_objController.m_objListMember.Count <= 0)
                return;
            m_objController.m_mthShowModifyRelation();
        }

        /// <summary>
        /// 成员迁入菜单点击事件
        /// </summary>
        private void m_tsmtCYQR_Click(object sender, EventArgs e)
        {
            m_mthMemberIn();
        }

        /// <summary>
        /// 成员迁出菜单点击事件
        /// </summary>
        private void m_tsmiCYQC_Click(object sender, EventArgs e)
        {
            m_mthMemberOut();
        }

        /// <summary>
        /// 新建页面点击事件
        /// </summary>
        private void m_cmdAddNew_Click(object sender, EventArgs e)
        {
            // Starts a new family. The form is reset to defaults and the family is dropped
            // directly on the controller, bypassing the m_objCurrentFamily setter, so no load mode
            // or tab flags are set.
            m_mthFalimyInfoClear();
            m_objController.m_objFamily = null;
            frmSelectHousehold frm = new frmSelectHousehold();
            // Only a Yes result with a chosen resident fills anything; cancelling leaves the
            // cleared form.
            if (frm.ShowDialog() == DialogResult.Yes && frm.m_ObjCurrentInhabitantVO != null)
            {
                m_txtHousehold.Text = frm.m_ObjCurrentInhabitantVO.m_strINHABITANTNAME_VCHR;
                m_txtHouseholdCode.Text = frm.m_ObjCurrentInhabitantVO.m_strINHABITANTCODE_CHR;
                // The resident's community becomes the chosen community, which is the code that
                // will be saved.
                m_objController.m_strChooseCS = frm.m_ObjCurrentInhabitantVO.m_strCOMMUNITYCODE_CHR;
                m_txtMobilePhone.Text = frm.m_ObjCurrentInhabitantVO.m_strPHONENUMBER_VCHR;
                m_txtFixPhone.Text = frm.m_ObjCurrentInhabitantVO.m_strHOMEPHONE_VCHR;
                DataRow[] drAry;
                List<string> listCSName = new List<string>();
                // Climbs the community path the same way as m_mthSetView, from the resident's
                // community up to the level just below the current community.
                if (m_objController.m_dtCurrentCS != null)
                {
                    string strTemp = frm.m_ObjCurrentInhabitantVO.m_strCOMMUNITYCODE_CHR;
                    while (true)
                    {
                        drAry = m_objController.m_dtCurrentCS.Select("communitycode_chr = '" + strTemp + "'");
                        if (drAry != null && drAry.Length == 1)
                        {
                            listCSName.Add(drAry[0]["communityname_vchr"].ToString());
                            strTemp = drAry[0]["parentcommunity_chr"].ToString();
                        }
                        else
                        {
                            break;
                        }
                        if (strTemp == m_objController.m_strCurrentCSCode)
                            break;
                    }
                }
                string str = string.Empty;
                for (int i = listCSName.Count - 1; i >= 0; i--)
                    str += listCSName[i].ToString();
                m_txtBelongCS.Text = str;
                m_mthSetCS(listCSName.ToArray());
                m_txtHouseholdCode.Focus();
                // The post code is looked up by the resident's community code, because no
                // community row was picked in the cascade.
                m_txtPostCode.Text = m_objController.m_strGetPostCodeByCommunityCode(frm.m_ObjCurrentInhabitantVO.m_strCOMMUNITYCODE_CHR);
            }
        }
        #endregion  

        #region 主要问题菜单事件

        /// <summary>
        /// 编辑菜单点击
        /// </summary>
        private void m_tsmiEdit_Click(object sender, EventArgs e)
        {
            // The controller edits the main health problem entry, and the list view is then
            // redrawn.
            m_objController.m_mthFamilyMainHealth();
            m_lsvFamilyMainHealth.Refresh();

        }

        /// <summary>
        /// 删除菜单点击
        /// </summary>
        private void m_tsmiDel_Click(object sender, EventArgs e)
        {
            m_objController.m_mthDelFamilyMainHealth();
            m_lsvFamilyMainHealth.Refresh();
        }

        #endregion

        #region 控件事件方法组
        /// <summary>
        /// lble标签 点击事件 （调用查询窗口）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lblHZXM_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmFamilyQuery frm = new frmFamilyQuery();
            // A Yes from the family query dialog passes the chosen family to the controller.
            if (frm.ShowDialog() == DialogResult.Yes)
            {
                m_objController.m_mthSetFamilyInfo(frm.objSelectFamilyVO);
            }
        }

        /// <summary>
        /// 当前控件加载事件
        /// </summary>
        private void ctlFamilyHealthRecords_Load(object sender, EventArgs e)
        {
            // 设置菜单样式
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new clsToolStripColorControl());
            // The print button and its separator stay visible only when the system setting read
            // with keys "1711" and "0017" returns 3.
            long m_plngReturn = 0;
            m_objController.m_lngGetSystemFunctionSettingOutStatus("1711", "0017", out m_plngReturn);
            if (m_plngReturn != 3)
            {
                m_cmdPrint.Visible = false;
                toolStripSeparator12.Visible = false;
            }
        }
        #endregion

        #region 打印
        protected override void m_pdtPintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Each page is drawn by the print tool that the last print menu item prepared, so
            // objPrintTool must be set before m_mthStartPrint runs.
            objPrintTool.m_mthPrintPage(e);
        }

        #region 封面
        /// <summary>
        /// 家庭档案封面菜单点击事件
        /// </summary>
        private void m_cmdFamilyArchivesCover_Click(object sender, EventArgs e)
        {

            // The cover needs both a family and at least one member.
            if (m_objCurrentFamily == null || m_objController.m_objFamily == null)
            {
                MessageBox.Show("请先选择家庭。",
                                    "提示",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                return;
            }
            if (m_objController.m_objListMember == null || m_objController.m_objListMember.Count <= 0)
            {
                MessageBox.Show("该家庭无家庭成员。",
                               "提示",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                return;
            }
            string strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // The community name for the cover is fetched by the family's community code into
            // m_strCSName.
            m_objController.m_mthGetCSInfo(m_objController.m_objFamily.m_strcommunityCode_chr, out m_strCSName);
            // A print tool is reused only when one has been made and it is already the cover type;
            // otherwise a new one replaces it and is initialised. Each print item below uses the
            // same guard with its own type.
            if ((!m_blnPrintTool) || (!(objPrintTool is clsFamilyArchivesCoverPrintTool)))
            {
                objPrintTool = new clsFamilyArchivesCoverPrintTool();
                objPrintTool.m_mthInitPrintTool(null);
                m_blnPrintTool = true;
            }
            (objPrintTool as clsFamilyArchivesCoverPrintTool).m_mthSetPrintInfo(m_objController.m_objFamily, strHjalririaName, m_strCSName, m_txtBelongCS.Text.Trim());
            // The content is rebuilt from the information just set, and then printing starts.
            objPrintTool.m_mthInitPrintContent();
            this.m_mthStartPrint();

        }
        #endregion

        #region 家庭成员目录

        /// <summary>
        /// 家庭成员目录菜单点击事件
        /// </summary>
        private void m_cmdFamilyMember_Click(object sender, EventArgs e)
        {
            // The member directory also needs a family with members; its tool receives the
            // controller's member list.
            if (m_objCurrentFamily == null)
            {
                MessageBox.Show("请先选择家庭。",
                                    "提示",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                return;
            }
            if (m_objController.m_objListMember == null || m_objController.m_objListMember.Count <= 0)
            {
                MessageBox.Show("该家庭无家庭成员。",
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                return;
            }
            if ((!m_blnPrintTool) || (!(objPrintTool is clsFamilyTreePrintTool)))
            {
                objPrintTool = new clsFamilyTreePrintTool();
                objPrintTool.m_mthInitPrintTool(null);
                m_blnPrintTool = true;
            }
            (objPrintTool as clsFamilyTreePrintTool).m_mthSetPrintInfo(m_objController.m_objListMember);
            objPrintTool.m_mthInitPrintContent();

            this.m_mthStartPrint();
        }
        #endregion

        #region 长期性问题

        /// <summary>
        /// 长期性问题目录菜单点击事件
        /// </summary>
        private void m_cmdLongTermProblem_Click(object sender, EventArgs e)
        {
            // The problem directories need no family, and their tool is given null for both of its
            // inputs.
            if ((!m_blnPrintTool) || (!(objPrintTool is clsFamilyLongTermProblem)))
            {
                objPrintTool = new clsFamilyLongTermProblem();
                objPrintTool.m_mthInitPrintTool(null);
                m_blnPrintTool = true;
            }
            (objPrintTool as clsFamilyLongTermProblem).m_mthSetPrintInfo(null, null);
            objPrintTool.m_mthInitPrintContent();
            this.m_mthStartPrint();
        }
        #endregion

        #region 短期性问题
        /// <summary>
        /// 短期性问题目录菜单点击事件
        /// </summary>
        private void m_cmdShortTermProblem_Click(object sender, EventArgs e)
        {
            if ((!m_blnPrintTool) || (!(objPrintTool is clsFamilyShortTermProblem)))
            {
                objPrintTool = new clsFamilyShortTermProblem();
                objPrintTool.m_mthInitPrintTool(null);
                m_blnPrintTool = true;
            }
            (objPrintTool as clsFamilyShortTermProblem).m_mthSetPrintInfo(null, null);
            objPrintTool.m_mthInitPrintContent();
            this.m_mthStartPrint();
        }
        #endregion

        #region 个人信息

        /// <summary>
        /// 个人信息菜单点击事件
        /// </summary>
        private void m_cmdPersonalBasicInf_Click(object sender, EventArgs e)
        {
            if (m_objCurrentFamily == null)
            {
                MessageBox.Show("请先选择家庭。",
                                    "提示",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                return;
            }
            if (this.m_objController.m_objListMember == null || m_objController.m_objListMember.Count <= 0)
            {
                MessageBox.Show("该家庭无家庭成员。",
                               "提示",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                return;
            }
            // Besides a family with members, a member row carrying a resident record must be
            // selected.
            if (this.m_listMember.SelectedItems == null || (this.m_listMember.SelectedItems.Count <= 0) || this.m_listMember.SelectedItems[0].Tag == null)
            {
                MessageBox.Show("请选择家庭成员。",
                          "家庭健康档案",
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Asterisk);
                return;
            }
            jalmeDor.CommunitySystemVO.clsAllergicRecord_VO[] m_AllergicRecord = null;
            jalmeDor.CommunitySystemVO.clsMemberMedical_VO[] m_MedicalHistory = null;
            jalmeDor.CommunitySystemVO.clsOperationHistory_VO[] m_OperationHistory = null;
            jalmeDor.CommunitySystemVO.clsWoundHistory_VO[] m_WoundHistory = null;
            jalmeDor.CommunitySystemVO.clsBloodHistory_VO[] m_BloodHistory = null;
            jalmeDor.CommunitySystemVO.clsFamilyMedical_VO[] cls_FamilyMedical_VOS = null;
            string strModel = String.Empty;
            // lngRes starts at 1 and is overwritten by the setting read with keys "1710" and
            // "0017". Its value decides below how the operation, blood and family histories are
            // fetched.
            long lngRes = 1;
            long lngResult = m_objController.m_lngGetSystemFunctionSettingOutStatus("1710", "0017", out lngRes);

            // A non-positive result from any read stops with a message, before anything is handed
            // to a print tool.
            if (lngResult <= 0)
            {
                MessageBox.Show("获取系统参数失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The histories come from the inhabitant record service created through the proxy
            // factory.
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ myservice =
                   clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            clsInhabitantRecord_VO m_VOInhabitantRecord = (clsInhabitantRecord_VO)m_listMember.SelectedItems[0].Tag;

            lngResult = myservice.m_lngGetAllergic(null,
                                             m_VOInhabitantRecord.m_strINHABITANTCODE_CHR,
                                                    out m_AllergicRecord);
            if (lngResult <= 0)
            {
                MessageBox.Show("获取居民过敏史失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            lngResult = myservice.m_lngGetMemberDisease(null,
                                             m_VOInhabitantRecord.m_strINHABITANTCODE_CHR,
                                                    out m_MedicalHistory);
            if (lngResult <= 0)
            {
                MessageBox.Show("获取居民疾病史失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            lngResult = myservice.m_lngGetWoundHistory(null, m_VOInhabitantRecord.m_strINHABITANTCODE_CHR, out m_WoundHistory);
            if (lngResult <= 0)
            {
                MessageBox.Show("获取居民外伤史失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // When the setting is 1, the family history and the combined operation and blood
            // histories are read by patient id. The family history then arrives as text in
            // strModel, so cls_FamilyMedical_VOS stays null and the family history list ends up
            // empty. Any other value reads operation, blood and family diseases separately by
            // inhabitant code.
            if (lngRes == 1)
            {
                lngResult = myservice.m_lngGetFamilyHistory(null,
                                                            m_VOInhabitantRecord.m_strPATIENTID_CHR,
                                                           out strModel);
                if (lngResult <= 0)
                {
                    MessageBox.Show("获取居民家族史失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                lngResult = myservice.m_lngGetOperationOrBloodHistory(m_VOInhabitantRecord.m_strPATIENTID_CHR,
                                          out m_OperationHistory,
                                                out m_BloodHistory);
                if (lngResult <= 0)
                {
                    MessageBox.Show("获取居民手术史、输血史失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                lngResult = myservice.m_lngGetOperationHistory(null,
                                                m_VOInhabitantRecord.m_strINHABITANTCODE_CHR,
                                                    out m_OperationHistory);
                if (lngResult <= 0)
                {
                    MessageBox.Show("获取居民手术史失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                lngResult = myservice.m_lngGetBloodHistory(null,
                                                m_VOInhabitantRecord.m_strINHABITANTCODE_CHR,
                                                     out m_BloodHistory);
                if (lngResult <= 0)
                {
                    MessageBox.Show("获取居民输血史失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                lngResult = myservice.m_lngGetFamilyDiseases(null,
                                                             m_VOInhabitantRecord.m_strINHABITANTCODE_CHR,
                                                    out cls_FamilyMedical_VOS);
                if (lngResult <= 0)
                {
                    MessageBox.Show("获取居民家族史失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            myservice = null;

            // Each list is created once and cleared on later prints, then filled only when the
            // service returned a non-empty array, so a null array gives an empty list rather than
            // null.
            if (m_ListAllergicRecird == null)
                m_ListAllergicRecird = new List<clsAllergicRecord_VO>();
            else
                m_ListAllergicRecird.Clear();
            if (m_AllergicRecord != null && m_AllergicRecord.Length != 0)
            {
                m_ListAllergicRecird.AddRange(m_AllergicRecord);
            }
            if (m_ListDiseaseHistory == null)
                m_ListDiseaseHistory = new List<clsMemberMedical_VO>();
            else
                m_ListDiseaseHistory.Clear();
            if (m_MedicalHistory != null && m_MedicalHistory.Length != 0)
            {
                m_ListDiseaseHistory.AddRange(m_MedicalHistory);
            }
            if (m_ListOperationHistory == null)
                m_ListOperationHistory = new List<clsOperationHistory_VO>();
            else
                m_ListOperationHistory.Clear();
            if (m_OperationHistory != null && m_OperationHistory.Length != 0)
            {
                m_ListOperationHistory.AddRange(m_OperationHistory);
            }
            if (m_ListWoundHistory == null)
                m_ListWoundHistory = new List<clsWoundHistory_VO>();
            else
                m_ListWoundHistory.Clear();
            if (m_WoundHistory != null && m_WoundHistory.Length != 0)
            {
                m_ListWoundHistory.AddRange(m_WoundHistory);
            }
            if (m_ListBloodHistory == null)
                m_ListBloodHistory = new List<clsBloodHistory_VO>();
            else
                m_ListBloodHistory.Clear();
            if (m_BloodHistory != null && m_BloodHistory.Length != 0)
            {
                m_ListBloodHistory.AddRange(m_BloodHistory);
            }
            if (m_ListFamilyHistory == null)
                m_ListFamilyHistory = new List<clsFamilyMedical_VO>();
            else
                m_ListFamilyHistory.Clear();
            if (cls_FamilyMedical_VOS != null && cls_FamilyMedical_VOS.Length != 0)
            {
                m_ListFamilyHistory.AddRange(cls_FamilyMedical_VOS);
            }
            // The personal-info tool is reused or replaced by the same type check as the other
            // print items, and then given the resident and all six lists.
            if ((!m_blnPrintTool) || (!(objPrintTool is clsInhabitantBaseInfoPrintTool_GB)))
            {
                objPrintTool = new clsInhabitantBaseInfoPrintTool_GB();
                objPrintTool.m_mthInitPrintTool(null);
                m_blnPrintTool = true;
            }
            (objPrintTool as clsInhabitantBaseInfoPrintTool_GB).m_mthSetPrintInfo(m_VOInhabitantRecord, m_ListAllergicRecird, m_ListDiseaseHistory, m_ListOperationHistory, m_ListWoundHistory, m_ListBloodHistory, m_ListFamilyHistory);

            objPrintTool.m_mthInitPrintContent();

            this.m_mthStartPrint();
        }            
        #endregion
        #endregion

        #region 签约事件

        private void m_chkIsSigned_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking enables the sign date and remarks. Unticking disables them and clears both,
            // so a record saved as unsigned carries no leftover date.
            if (m_chkIsSigned.Checked)
            {
                m_dtpSignDate.Enabled = true;
                this.m_txtSignedRemarks.Enabled = true;
            }
            else
            {
                m_dtpSignDate.Enabled = false;
                m_dtpSignDate.Text = null;
                this.m_txtSignedRemarks.Enabled = false;
                this.m_txtSignedRemarks.Text = null;
            }
        }
        #endregion


        #region 主要健康问题弹出处理   
        
        /// <summary>
        /// ListView控件在绘制Header时候触发的事件
        /// </summary>
        /// <param name="sender">ListView对象</param>
        /// <param name="e">绘制ListViewColumnHeader事件参数</param>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Draws the owner-drawn headers: a light gray fill, the caption centred both ways in
            // an 11 pt font, then a gray outline. The outline is one pixel shorter than the bounds
            // so its bottom edge stays inside the header area.
            Color backColor = ColorTranslator.FromHtml("#f2f2f2");
            SolidBrush backBrush = new SolidBrush(backColor);//创建背景色的画笔
            SolidBrush foreBrush = new SolidBrush(Color.Black);//创建文本的画笔

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            //绘制背景
            e.Graphics.FillRectangle(backBrush, e.Bounds);
            //绘制文本
            e.Graphics.DrawString(e.Header.Text, new Font("微软雅黑", 11f), foreBrush, e.Bounds, sf);
            //绘制矩形
            Pen mypen = new Pen(Color.Gray, 1);
            e.Graphics.DrawRectangle(mypen, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new Size(e.Bounds.Width, e.Bounds.Height - 1)));

        }

        /// <summary>
        /// ListView控件的某个列的宽度发生变更触发的事件
        /// </summary>
        /// <param name="sender">发生事件的ListView对象</param>
        /// <param name="e">未使用</param>
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Stretches the last column to fill the list width minus a 4 px margin, and only while
            // the columns fall short. The width change it causes raises this event again, but the
            // second call fails the test and ends. Example: list 840 px, columns totalling 830 px
            // with the last at 100: 834 < 840, so the last becomes 840 - 730 - 4 = 106, the total
            // 836 equals 840 - 4, and nothing further changes. Columns wider than the list are
            // never shrunk.
            ListView tempListView = (ListView)sender;
            int listWidth = tempListView.Width;
            int preColumnsWidth = 0;    //除最后一列外的列宽度之和
            for (int i = 0; i < tempListView.Columns.Count - 1; i++)
            {
                preColumnsWidth = preColumnsWidth + tempListView.Columns[i].Width;
            }
            int columnsAllWidth = 0; //所有列的宽度
            for (int i = 0; i < tempListView.Columns.Count; i++)
            {
                columnsAllWidth = columnsAllWidth + tempListView.Columns[i].Width;
            }
            //如果设置的最新宽度总和正好等于列表宽度，或者超出容器的宽度（暂空4px，防止滚动条出现，不循环设置）
            if (columnsAllWidth != listWidth - 4 && columnsAllWidth + 4 < listWidth)
            {
                tempListView.Columns[tempListView.Columns.Count - 1].Width = listWidth - preColumnsWidth - 4;
            }

        }

        /// <summary>
        /// ListView控件在绘制Item的时候触发的方法
        /// </summary>
        /// <param name="sender">ListView对象</param>
        /// <param name="e">绘制ListViewItem事件参数</param>
        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // OwnerDraw is on for these lists so their headers can be custom-drawn; rows and cells
            // go back to the default renderer.
            e.DrawDefault = true;
        }

        /// <summary>
        /// ListView控件在绘制SubItem的时候触发的事件
        /// </summary>
        /// <param name="sender">ListView对象</param>
        /// <param name="e">绘制DrawListViewSubItem事件参数</param>
        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;

        }
        /// <summary>
        /// ListView控件大小发生变化触发的事件
        /// </summary>
        /// <param name="sender">ListView对象</param>
        /// <param name="e">空事件属性对象</param>
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            // Applies the same fill rule when the list is resized, so the last column grows with
            // the list.
            ListView tempListView = (ListView)sender;
            int listWidth = tempListView.Width;
            int preColumnsWidth = 0;    //除最后一列外的列宽度之和
            for (int i = 0; i < tempListView.Columns.Count - 1; i++)
            {
                preColumnsWidth = preColumnsWidth + tempListView.Columns[i].Width;
            }
            int columnsAllWidth = 0; //所有列的宽度
            for (int i = 0; i < tempListView.Columns.Count; i++)
            {
                columnsAllWidth = columnsAllWidth + tempListView.Columns[i].Width;
            }
            //如果设置的最新宽度总和正好等于列表宽度，或者超出容器的宽度（暂空4px，防止滚动条出现，不循环设置）
            if (columnsAllWidth != listWidth - 4 && columnsAllWidth + 4 < listWidth)
            {
                tempListView.Columns[tempListView.Columns.Count - 1].Width = listWidth - preColumnsWidth - 4;
            }
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Passed to the date pickers, pickers, context menus and image list when they are created,
        /// and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_cmdSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_cmdDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton m_cmdQuery;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton m_cmdTransfer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton m_cmdExit;
        private System.Windows.Forms.ToolStripButton m_cmdFMR;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_cmdMamber;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Top community picker: its text is read-only, it lists community names, and it saves
        /// communitycode_chr as its Value.
        /// </summary>
        private txtListView m_txtListBelongToCS;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox m_txtMobilePhone;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Member rows carry a clsInhabitantRecord_VO in their Tag, which the personal-info,
        /// move-out and print actions read.
        /// </summary>
        internal System.Windows.Forms.ListView m_listMember;
        private System.Windows.Forms.ColumnHeader m_colInhabitantCode;
        private System.Windows.Forms.ColumnHeader m_colInhabitantName;
        private System.Windows.Forms.ColumnHeader m_colSex;
        private System.Windows.Forms.ColumnHeader m_colBirthDat;
        private System.Windows.Forms.ColumnHeader m_colReHousehold;
        private System.Windows.Forms.ColumnHeader m_colCulture;
        private System.Windows.Forms.ColumnHeader m_colCareer;
        private System.Windows.Forms.ColumnHeader m_colCreatDat;
        /// <summary>
        /// The assessment and visit grids are bound by the tab handler to the controller's tables.
        /// </summary>
        internal System.Windows.Forms.DataGridView m_dgvFamilyType;
        internal System.Windows.Forms.DataGridView m_dgvFamilyLiving;
        /// <summary>
        /// Its SelectedIndexChanged event drives the lazy tab loading in
        /// tabControl1_SelectedIndexChanged.
        /// </summary>
        internal ctlTabControls tabControl1;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_colFamilyCycle;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colFamilyMainQuestion;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colCycleRemark;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_colCycleDoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colCycleDate;
        internal System.Windows.Forms.DataGridView m_dgvVisit;
        private System.Windows.Forms.ToolStripButton m_cmdChangeHouse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colSerNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colCheckDat;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colCause;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colQuestion;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colS;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colO;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colA;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colP;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colRecordDate;
        private System.Windows.Forms.ToolStripButton m_cmdFamilyMoveOut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_colFamilyType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colFamilyRemark;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_colFamilyTypeDoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colFamilyTypeDate;
        private ctlTabControls tabControl2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TextBox m_txtCreateOrgan;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ColumnHeader m_colOrder;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiGRXX;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem m_tsmtHZGX;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem m_tsmtCYQR;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiCYQC;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton m_cmdAddNew;
        /// <summary>
        /// Family-code picker: it shows familycord_chr and saves seqid_int, so after a list pick
        /// its Value is a sequence id.
        /// </summary>
        internal txtListView m_txtListFamilyCode;
        private System.Windows.Forms.TabPage tabPage5;
        internal System.Windows.Forms.ListView m_lsvFamilyMainHealth;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiEdit;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiDel;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripSplitButton m_cmdPrint;
        private System.Windows.Forms.ToolStripMenuItem m_cmdFamilyArchivesCover;
        private System.Windows.Forms.ToolStripMenuItem m_cmdFamilyMember;
        private System.Windows.Forms.ToolStripMenuItem m_cmdLongTermProblem;
        private System.Windows.Forms.ToolStripMenuItem m_cmdShortTermProblem;
        private System.Windows.Forms.ToolStripMenuItem m_cmdPersonalBasicInf;
        /// <summary>
        /// The date boxes use the 0000年90月90日 mask; when empty they show the pattern that this
        /// class compares against to detect a missing date.
        /// </summary>
        private ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpSignDate;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.CheckBox m_chkIsSigned;
        private System.Windows.Forms.TextBox m_txtSignedRemarks;
        private txtListView m_txtListEntryPerson;
        private System.Windows.Forms.Label m_lbEntryPerson;
        private System.Windows.Forms.LinkLabel m_lblHZXM;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox m_txtFaMenberCount2;
        private System.Windows.Forms.TextBox m_txtHouseholdCode;
        private System.Windows.Forms.TextBox m_txtHousehold;
        private System.Windows.Forms.Label label17;
        private txtListView m_txtListElding;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label19;
        private txtListView m_txtListDistance;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label9;
        private txtListView m_txtListFamilyTpye;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// Read-only and at most six characters, so only code fills it.
        /// </summary>
        private System.Windows.Forms.TextBox m_txtPostCode;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox m_txtLiving;
        private ControlLibrary.txtDataGridView m_txtWashroom;
        private ControlLibrary.txtDataGridView m_txtDgvEntironment;
        private System.Windows.Forms.Label label11;
        private txtListView m_txtListCreateDoc;
        private System.Windows.Forms.Label label10;
        private txtListView m_txtListDrinking;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox m_chkFamilyMove;
        private System.Windows.Forms.Label label7;
        private txtListView m_txtListFaHouse;
        private System.Windows.Forms.Label label18;
        private ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpMoveDat;
        private ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCreateDate;
        /// <summary>
        /// Read-only display of the full community path, built by m_mthSetView and by new-family
        /// selection.
        /// </summary>
        internal System.Windows.Forms.TextBox m_txtBelongCS;
        internal System.Windows.Forms.TextBox m_txtFaMenberCount;
        private txtListView m_txtListEarning;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox m_txtFixPhone;
        private System.Windows.Forms.TextBox m_txtHomeAddress;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container before the base class; Exit reaches this as well as
            // the framework.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: a toolbar with the F-key actions above a panel holding the
        /// community pickers, the family information tab, and the member and health-problem tabs.
        /// It also wires every event handler above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlFamilyHealthRecords));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_cmdAddNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdChangeHouse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdTransfer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdFamilyMoveOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdFMR = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdMamber = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdPrint = new System.Windows.Forms.ToolStripSplitButton();
            this.m_cmdFamilyArchivesCover = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdFamilyMember = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdLongTermProblem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdShortTermProblem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdPersonalBasicInf = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_dgvFamilyLiving = new System.Windows.Forms.DataGridView();
            this.m_colFamilyCycle = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_colFamilyMainQuestion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCycleRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCycleDoc = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_colCycleDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvVisit = new System.Windows.Forms.DataGridView();
            this.m_colSerNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCheckDat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCause = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colQuestion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colRecordDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvFamilyType = new System.Windows.Forms.DataGridView();
            this.m_colFamilyType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_colFamilyRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colFamilyTypeDoc = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_colFamilyTypeDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_txtSignedRemarks = new System.Windows.Forms.TextBox();
            this.m_dtpSignDate = new ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label24 = new System.Windows.Forms.Label();
            this.m_chkIsSigned = new System.Windows.Forms.CheckBox();
            this.tabControl2 = new ctlTabControls();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.m_txtListEntryPerson = new txtListView(this.components);
            this.m_lbEntryPerson = new System.Windows.Forms.Label();
            this.m_lblHZXM = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.m_txtFaMenberCount2 = new System.Windows.Forms.TextBox();
            this.m_txtHouseholdCode = new System.Windows.Forms.TextBox();
            this.m_txtHousehold = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.m_txtListElding = new txtListView(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.m_txtListDistance = new txtListView(this.components);
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.m_txtListFamilyTpye = new txtListView(this.components);
            this.label20 = new System.Windows.Forms.Label();
            this.m_txtPostCode = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.m_txtLiving = new System.Windows.Forms.TextBox();
            this.m_txtWashroom = new ControlLibrary.txtDataGridView();
            this.m_txtDgvEntironment = new ControlLibrary.txtDataGridView();
            this.label11 = new System.Windows.Forms.Label();
            this.m_txtListCreateDoc = new txtListView(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.m_txtListDrinking = new txtListView(this.components);
            this.label14 = new System.Windows.Forms.Label();
            this.m_chkFamilyMove = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.m_txtListFaHouse = new txtListView(this.components);
            this.label18 = new System.Windows.Forms.Label();
            this.m_dtpMoveDat = new ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpCreateDate = new ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtBelongCS = new System.Windows.Forms.TextBox();
            this.m_txtFaMenberCount = new System.Windows.Forms.TextBox();
            this.m_txtListEarning = new txtListView(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.m_txtFixPhone = new System.Windows.Forms.TextBox();
            this.m_txtHomeAddress = new System.Windows.Forms.TextBox();
            this.tabControl1 = new ctlTabControls();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.m_listMember = new System.Windows.Forms.ListView();
            this.m_colOrder = new System.Windows.Forms.ColumnHeader();
            this.m_colInhabitantCode = new System.Windows.Forms.ColumnHeader();
            this.m_colInhabitantName = new System.Windows.Forms.ColumnHeader();
            this.m_colSex = new System.Windows.Forms.ColumnHeader();
            this.m_colBirthDat = new System.Windows.Forms.ColumnHeader();
            this.m_colReHousehold = new System.Windows.Forms.ColumnHeader();
            this.m_colCulture = new System.Windows.Forms.ColumnHeader();
            this.m_colCareer = new System.Windows.Forms.ColumnHeader();
            this.m_colCreatDat = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_tsmiGRXX = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmtHZGX = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmtCYQR = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiCYQC = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.m_lsvFamilyMainHealth = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiDel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_txtCreateOrgan = new System.Windows.Forms.TextBox();
            this.m_txtListFamilyCode = new txtListView(this.components);
            this.m_txtListBelongToCS = new txtListView(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_txtMobilePhone = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFamilyLiving)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvVisit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFamilyType)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdAddNew,
            this.toolStripSeparator3,
            this.m_cmdSave,
            this.toolStripSeparator2,
            this.m_cmdDelete,
            this.toolStripSeparator5,
            this.m_cmdExit,
            this.toolStripSeparator7,
            this.m_cmdChangeHouse,
            this.toolStripSeparator4,
            this.m_cmdTransfer,
            this.toolStripSeparator6,
            this.m_cmdFamilyMoveOut,
            this.toolStripSeparator9,
            this.m_cmdFMR,
            this.toolStripSeparator8,
            this.m_cmdMamber,
            this.toolStripSeparator1,
            this.m_cmdPrint,
            this.m_cmdQuery,
            this.toolStripSeparator12});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(875, 30);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_cmdAddNew
            // 
            this.m_cmdAddNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdAddNew.Name = "m_cmdAddNew";
            this.m_cmdAddNew.Size = new System.Drawing.Size(94, 27);
            this.m_cmdAddNew.Text = "新建家庭(F2)";
            this.m_cmdAddNew.Click += new System.EventHandler(this.m_cmdAddNew_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(66, 27);
            this.m_cmdSave.Text = "保存(F3)";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(66, 27);
            this.m_cmdDelete.Text = "删除(F4)";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.BackColor = System.Drawing.Color.White;
            this.m_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(72, 27);
            this.m_cmdExit.Text = "关闭(Esc)";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdChangeHouse
            // 
            this.m_cmdChangeHouse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_cmdChangeHouse.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdChangeHouse.Image")));
            this.m_cmdChangeHouse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdChangeHouse.Name = "m_cmdChangeHouse";
            this.m_cmdChangeHouse.Size = new System.Drawing.Size(136, 27);
            this.m_cmdChangeHouse.Text = "修改与户主关系(F6)";
            this.m_cmdChangeHouse.ToolTipText = "修改与户主关系";
            this.m_cmdChangeHouse.Click += new System.EventHandler(this.m_cmdChangeHouse_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdTransfer
            // 
            this.m_cmdTransfer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdTransfer.Name = "m_cmdTransfer";
            this.m_cmdTransfer.Size = new System.Drawing.Size(94, 27);
            this.m_cmdTransfer.Text = "成员迁出(F7)";
            this.m_cmdTransfer.Click += new System.EventHandler(this.m_cmdTransfer_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdFamilyMoveOut
            // 
            this.m_cmdFamilyMoveOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_cmdFamilyMoveOut.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdFamilyMoveOut.Image")));
            this.m_cmdFamilyMoveOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdFamilyMoveOut.Name = "m_cmdFamilyMoveOut";
            this.m_cmdFamilyMoveOut.Size = new System.Drawing.Size(94, 27);
            this.m_cmdFamilyMoveOut.Text = "家庭迁出(F8)";
            this.m_cmdFamilyMoveOut.Click += new System.EventHandler(this.m_cmdFamilyMoveOut_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 30);
            this.toolStripSeparator9.Visible = false;
            // 
            // m_cmdFMR
            // 
            this.m_cmdFMR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdFMR.Name = "m_cmdFMR";
            this.m_cmdFMR.Size = new System.Drawing.Size(55, 27);
            this.m_cmdFMR.Text = "家族史";
            this.m_cmdFMR.Visible = false;
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdMamber
            // 
            this.m_cmdMamber.BackColor = System.Drawing.Color.Gray;
            this.m_cmdMamber.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdMamber.Name = "m_cmdMamber";
            this.m_cmdMamber.Size = new System.Drawing.Size(94, 27);
            this.m_cmdMamber.Text = "个人信息(F9)";
            this.m_cmdMamber.Click += new System.EventHandler(this.m_cmdMamber_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_cmdPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdFamilyArchivesCover,
            this.m_cmdFamilyMember,
            this.m_cmdLongTermProblem,
            this.m_cmdShortTermProblem,
            this.m_cmdPersonalBasicInf});
            this.m_cmdPrint.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdPrint.Image")));
            this.m_cmdPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Size = new System.Drawing.Size(53, 27);
            this.m_cmdPrint.Text = "打印";
            // 
            // m_cmdFamilyArchivesCover
            // 
            this.m_cmdFamilyArchivesCover.Name = "m_cmdFamilyArchivesCover";
            this.m_cmdFamilyArchivesCover.Size = new System.Drawing.Size(176, 24);
            this.m_cmdFamilyArchivesCover.Text = "家庭档案封面";
            this.m_cmdFamilyArchivesCover.Click += new System.EventHandler(this.m_cmdFamilyArchivesCover_Click);
            // 
            // m_cmdFamilyMember
            // 
            this.m_cmdFamilyMember.Name = "m_cmdFamilyMember";
            this.m_cmdFamilyMember.Size = new System.Drawing.Size(176, 24);
            this.m_cmdFamilyMember.Text = "家庭成员目录";
            this.m_cmdFamilyMember.Click += new System.EventHandler(this.m_cmdFamilyMember_Click);
            // 
            // m_cmdLongTermProblem
            // 
            this.m_cmdLongTermProblem.Name = "m_cmdLongTermProblem";
            this.m_cmdLongTermProblem.Size = new System.Drawing.Size(176, 24);
            this.m_cmdLongTermProblem.Text = "长期性问题目录";
            this.m_cmdLongTermProblem.Click += new System.EventHandler(this.m_cmdLongTermProblem_Click);
            // 
            // m_cmdShortTermProblem
            // 
            this.m_cmdShortTermProblem.Name = "m_cmdShortTermProblem";
            this.m_cmdShortTermProblem.Size = new System.Drawing.Size(176, 24);
            this.m_cmdShortTermProblem.Text = "短期性问题目录";
            this.m_cmdShortTermProblem.Click += new System.EventHandler(this.m_cmdShortTermProblem_Click);
            // 
            // m_cmdPersonalBasicInf
            // 
            this.m_cmdPersonalBasicInf.Name = "m_cmdPersonalBasicInf";
            this.m_cmdPersonalBasicInf.Size = new System.Drawing.Size(176, 24);
            this.m_cmdPersonalBasicInf.Text = "个人信息表";
            this.m_cmdPersonalBasicInf.Click += new System.EventHandler(this.m_cmdPersonalBasicInf_Click);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.BackColor = System.Drawing.Color.White;
            this.m_cmdQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(94, 24);
            this.m_cmdQuery.Text = "综合查询(F5)";
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 30);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel1.CausesValidation = false;
            this.panel1.Controls.Add(this.m_dgvFamilyLiving);
            this.panel1.Controls.Add(this.m_dgvVisit);
            this.panel1.Controls.Add(this.m_dgvFamilyType);
            this.panel1.Controls.Add(this.m_txtSignedRemarks);
            this.panel1.Controls.Add(this.m_dtpSignDate);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.m_chkIsSigned);
            this.panel1.Controls.Add(this.tabControl2);
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.m_txtCreateOrgan);
            this.panel1.Controls.Add(this.m_txtListFamilyCode);
            this.panel1.Controls.Add(this.m_txtListBelongToCS);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.m_txtMobilePhone);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.panel1.Location = new System.Drawing.Point(0, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(875, 585);
            this.panel1.TabIndex = 1;
            // 
            // m_dgvFamilyLiving
            // 
            this.m_dgvFamilyLiving.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvFamilyLiving.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvFamilyLiving.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colFamilyCycle,
            this.m_colFamilyMainQuestion,
            this.m_colCycleRemark,
            this.m_colCycleDoc,
            this.m_colCycleDate});
            this.m_dgvFamilyLiving.EnableHeadersVisualStyles = false;
            this.m_dgvFamilyLiving.Location = new System.Drawing.Point(799, 54);
            this.m_dgvFamilyLiving.Name = "m_dgvFamilyLiving";
            this.m_dgvFamilyLiving.RowHeadersWidth = 25;
            this.m_dgvFamilyLiving.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dgvFamilyLiving.RowTemplate.Height = 23;
            this.m_dgvFamilyLiving.Size = new System.Drawing.Size(63, 18);
            this.m_dgvFamilyLiving.TabIndex = 1;
            this.m_dgvFamilyLiving.Visible = false;
            this.m_dgvFamilyLiving.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.m_dgvFamilyLiving_DataError);
            // 
            // m_colFamilyCycle
            // 
            this.m_colFamilyCycle.DataPropertyName = "familylivingcycle_int";
            this.m_colFamilyCycle.HeaderText = "家庭生活周期";
            this.m_colFamilyCycle.Name = "m_colFamilyCycle";
            this.m_colFamilyCycle.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colFamilyCycle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colFamilyCycle.Width = 140;
            // 
            // m_colFamilyMainQuestion
            // 
            this.m_colFamilyMainQuestion.DataPropertyName = "familymostlyproblem_vchr";
            this.m_colFamilyMainQuestion.HeaderText = "家庭主要健康问题";
            this.m_colFamilyMainQuestion.MaxInputLength = 200;
            this.m_colFamilyMainQuestion.Name = "m_colFamilyMainQuestion";
            this.m_colFamilyMainQuestion.Width = 190;
            // 
            // m_colCycleRemark
            // 
            this.m_colCycleRemark.DataPropertyName = "remark_vchr";
            this.m_colCycleRemark.HeaderText = "备注";
            this.m_colCycleRemark.Name = "m_colCycleRemark";
            this.m_colCycleRemark.Width = 190;
            // 
            // m_colCycleDoc
            // 
            this.m_colCycleDoc.DataPropertyName = "assessdoc_chr";
            this.m_colCycleDoc.HeaderText = "评定医生";
            this.m_colCycleDoc.Name = "m_colCycleDoc";
            this.m_colCycleDoc.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colCycleDoc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colCycleDoc.Width = 140;
            // 
            // m_colCycleDate
            // 
            this.m_colCycleDate.DataPropertyName = "assessdate_dat";
            this.m_colCycleDate.HeaderText = "评定时间";
            this.m_colCycleDate.Name = "m_colCycleDate";
            this.m_colCycleDate.Width = 110;
            // 
            // m_dgvVisit
            // 
            this.m_dgvVisit.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvVisit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvVisit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colSerNumber,
            this.m_colCheckDat,
            this.m_colCause,
            this.m_colQuestion,
            this.m_colS,
            this.m_colO,
            this.m_colA,
            this.m_colP,
            this.m_colRemark,
            this.m_colRecordDate});
            this.m_dgvVisit.EnableHeadersVisualStyles = false;
            this.m_dgvVisit.Location = new System.Drawing.Point(799, 31);
            this.m_dgvVisit.MultiSelect = false;
            this.m_dgvVisit.Name = "m_dgvVisit";
            this.m_dgvVisit.RowHeadersWidth = 20;
            this.m_dgvVisit.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dgvVisit.RowTemplate.Height = 23;
            this.m_dgvVisit.Size = new System.Drawing.Size(63, 17);
            this.m_dgvVisit.TabIndex = 0;
            this.m_dgvVisit.Visible = false;
            this.m_dgvVisit.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.m_dgvVisit_DataError);
            // 
            // m_colSerNumber
            // 
            this.m_colSerNumber.DataPropertyName = "SERIALNUM_INT";
            this.m_colSerNumber.HeaderText = "序号";
            this.m_colSerNumber.MaxInputLength = 4;
            this.m_colSerNumber.Name = "m_colSerNumber";
            this.m_colSerNumber.Width = 45;
            // 
            // m_colCheckDat
            // 
            this.m_colCheckDat.DataPropertyName = "visitdate_dat";
            this.m_colCheckDat.HeaderText = "访视时间";
            this.m_colCheckDat.Name = "m_colCheckDat";
            // 
            // m_colCause
            // 
            this.m_colCause.DataPropertyName = "CAUSE_VCHR";
            this.m_colCause.HeaderText = "因果";
            this.m_colCause.Name = "m_colCause";
            this.m_colCause.Width = 150;
            // 
            // m_colQuestion
            // 
            this.m_colQuestion.DataPropertyName = "QUESTION_VCHR";
            this.m_colQuestion.HeaderText = "问题目录";
            this.m_colQuestion.Name = "m_colQuestion";
            this.m_colQuestion.Width = 150;
            // 
            // m_colS
            // 
            this.m_colS.DataPropertyName = "s_vchr";
            this.m_colS.HeaderText = "主观资料(S)";
            this.m_colS.MaxInputLength = 500;
            this.m_colS.Name = "m_colS";
            this.m_colS.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colS.Width = 150;
            // 
            // m_colO
            // 
            this.m_colO.DataPropertyName = "o_vchr";
            this.m_colO.HeaderText = "客观资料(O)";
            this.m_colO.MaxInputLength = 500;
            this.m_colO.Name = "m_colO";
            this.m_colO.Width = 150;
            // 
            // m_colA
            // 
            this.m_colA.DataPropertyName = "a_vchr";
            this.m_colA.HeaderText = "评价(A)";
            this.m_colA.MaxInputLength = 500;
            this.m_colA.Name = "m_colA";
            this.m_colA.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colA.Width = 150;
            // 
            // m_colP
            // 
            this.m_colP.DataPropertyName = "p_vchr";
            this.m_colP.HeaderText = "计划(P)";
            this.m_colP.MaxInputLength = 500;
            this.m_colP.Name = "m_colP";
            this.m_colP.Width = 150;
            // 
            // m_colRemark
            // 
            this.m_colRemark.DataPropertyName = "remark_vchr";
            this.m_colRemark.HeaderText = "备注";
            this.m_colRemark.Name = "m_colRemark";
            this.m_colRemark.Width = 150;
            // 
            // m_colRecordDate
            // 
            this.m_colRecordDate.DataPropertyName = "RECORDDATE_DATE";
            this.m_colRecordDate.HeaderText = "记录时间";
            this.m_colRecordDate.Name = "m_colRecordDate";
            // 
            // m_dgvFamilyType
            // 
            this.m_dgvFamilyType.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvFamilyType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvFamilyType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colFamilyType,
            this.m_colFamilyRemark,
            this.m_colFamilyTypeDoc,
            this.m_colFamilyTypeDate});
            this.m_dgvFamilyType.EnableHeadersVisualStyles = false;
            this.m_dgvFamilyType.Location = new System.Drawing.Point(799, 8);
            this.m_dgvFamilyType.Name = "m_dgvFamilyType";
            this.m_dgvFamilyType.RowHeadersWidth = 25;
            this.m_dgvFamilyType.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dgvFamilyType.RowTemplate.Height = 23;
            this.m_dgvFamilyType.Size = new System.Drawing.Size(63, 17);
            this.m_dgvFamilyType.TabIndex = 0;
            this.m_dgvFamilyType.Visible = false;
            this.m_dgvFamilyType.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.m_dgvFamilyType_DataError);
            // 
            // m_colFamilyType
            // 
            this.m_colFamilyType.DataPropertyName = "familystyle_int";
            this.m_colFamilyType.HeaderText = "家庭类型";
            this.m_colFamilyType.Name = "m_colFamilyType";
            this.m_colFamilyType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colFamilyType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colFamilyType.Width = 150;
            // 
            // m_colFamilyRemark
            // 
            this.m_colFamilyRemark.DataPropertyName = "remark_vchr";
            this.m_colFamilyRemark.HeaderText = "备注";
            this.m_colFamilyRemark.Name = "m_colFamilyRemark";
            this.m_colFamilyRemark.Width = 340;
            // 
            // m_colFamilyTypeDoc
            // 
            this.m_colFamilyTypeDoc.DataPropertyName = "assessdoc_chr";
            this.m_colFamilyTypeDoc.HeaderText = "评定医生";
            this.m_colFamilyTypeDoc.Name = "m_colFamilyTypeDoc";
            this.m_colFamilyTypeDoc.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colFamilyTypeDoc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colFamilyTypeDoc.Width = 150;
            // 
            // m_colFamilyTypeDate
            // 
            this.m_colFamilyTypeDate.DataPropertyName = "assessdate_dat";
            this.m_colFamilyTypeDate.HeaderText = "评定时间";
            this.m_colFamilyTypeDate.Name = "m_colFamilyTypeDate";
            this.m_colFamilyTypeDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colFamilyTypeDate.Width = 130;
            // 
            // m_txtSignedRemarks
            // 
            this.m_txtSignedRemarks.Enabled = false;
            this.m_txtSignedRemarks.Location = new System.Drawing.Point(410, 42);
            this.m_txtSignedRemarks.Name = "m_txtSignedRemarks";
            this.m_txtSignedRemarks.Size = new System.Drawing.Size(132, 26);
            this.m_txtSignedRemarks.TabIndex = 14;
            // 
            // m_dtpSignDate
            // 
            this.m_dtpSignDate.Enabled = false;
            this.m_dtpSignDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpSignDate.Location = new System.Drawing.Point(410, 10);
            this.m_dtpSignDate.m_EnmDateTimeFormat = EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpSignDate.Mask = "0000年90月90日";
            this.m_dtpSignDate.Name = "m_dtpSignDate";
            this.m_dtpSignDate.Size = new System.Drawing.Size(132, 26);
            this.m_dtpSignDate.TabIndex = 13;
            this.m_dtpSignDate.ValidatingType = typeof(System.DateTime);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(339, 44);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(68, 20);
            this.label24.TabIndex = 12;
            this.label24.Text = "签约备注:";
            // 
            // m_chkIsSigned
            // 
            this.m_chkIsSigned.AutoSize = true;
            this.m_chkIsSigned.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkIsSigned.Location = new System.Drawing.Point(255, 12);
            this.m_chkIsSigned.Name = "m_chkIsSigned";
            this.m_chkIsSigned.Size = new System.Drawing.Size(154, 24);
            this.m_chkIsSigned.TabIndex = 11;
            this.m_chkIsSigned.Text = "是否家庭服务式签约:";
            this.m_chkIsSigned.UseVisualStyleBackColor = true;
            this.m_chkIsSigned.CheckedChanged += new System.EventHandler(this.m_chkIsSigned_CheckedChanged);
            // 
            // tabControl2
            // 
            this.tabControl2.BackBolor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl2.ItemSize = new System.Drawing.Size(96, 32);
            this.tabControl2.LineColor = System.Drawing.Color.FromArgb(206, 206, 206);
            this.tabControl2.Location = new System.Drawing.Point(8, 70);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.SelectItemBackColor = System.Drawing.Color.White;
            this.tabControl2.SelectItemFontColor = System.Drawing.Color.FromArgb(246, 142, 53);
            this.tabControl2.Size = new System.Drawing.Size(854, 281);
            this.tabControl2.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl2.TabIndex = 2;
            this.tabControl2.UnSelectItemBackColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.tabControl2.UnSelectItemFontColor = System.Drawing.Color.White;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.m_txtListEntryPerson);
            this.tabPage4.Controls.Add(this.m_lbEntryPerson);
            this.tabPage4.Controls.Add(this.m_lblHZXM);
            this.tabPage4.Controls.Add(this.label5);
            this.tabPage4.Controls.Add(this.label16);
            this.tabPage4.Controls.Add(this.m_txtFaMenberCount2);
            this.tabPage4.Controls.Add(this.m_txtHouseholdCode);
            this.tabPage4.Controls.Add(this.m_txtHousehold);
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Controls.Add(this.m_txtListElding);
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.label19);
            this.tabPage4.Controls.Add(this.m_txtListDistance);
            this.tabPage4.Controls.Add(this.label13);
            this.tabPage4.Controls.Add(this.label9);
            this.tabPage4.Controls.Add(this.m_txtListFamilyTpye);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.m_txtPostCode);
            this.tabPage4.Controls.Add(this.label12);
            this.tabPage4.Controls.Add(this.m_txtLiving);
            this.tabPage4.Controls.Add(this.m_txtWashroom);
            this.tabPage4.Controls.Add(this.m_txtDgvEntironment);
            this.tabPage4.Controls.Add(this.label11);
            this.tabPage4.Controls.Add(this.m_txtListCreateDoc);
            this.tabPage4.Controls.Add(this.label10);
            this.tabPage4.Controls.Add(this.m_txtListDrinking);
            this.tabPage4.Controls.Add(this.label14);
            this.tabPage4.Controls.Add(this.m_chkFamilyMove);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Controls.Add(this.m_txtListFaHouse);
            this.tabPage4.Controls.Add(this.label18);
            this.tabPage4.Controls.Add(this.m_dtpMoveDat);
            this.tabPage4.Controls.Add(this.m_dtpCreateDate);
            this.tabPage4.Controls.Add(this.m_txtBelongCS);
            this.tabPage4.Controls.Add(this.m_txtFaMenberCount);
            this.tabPage4.Controls.Add(this.m_txtListEarning);
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.label15);
            this.tabPage4.Controls.Add(this.m_txtFixPhone);
            this.tabPage4.Controls.Add(this.m_txtHomeAddress);
            this.tabPage4.Location = new System.Drawing.Point(4, 36);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(846, 241);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "家庭信息";
            // 
            // m_txtListEntryPerson
            // 
            this.m_txtListEntryPerson.findDataMode = txtListView.findMode.左页为关键字;
            this.m_txtListEntryPerson.Location = new System.Drawing.Point(689, 187);
            this.m_txtListEntryPerson.m_blnFocuseShow = true;
            this.m_txtListEntryPerson.m_blnIsReGetData = false;
            this.m_txtListEntryPerson.m_blnPagination = false;
            this.m_txtListEntryPerson.m_BlnSendTabSelectOK = true;
            this.m_txtListEntryPerson.m_dtbDataSourse = null;
            this.m_txtListEntryPerson.m_intDelayTime = 100;
            this.m_txtListEntryPerson.m_intPageRows = 10;
            this.m_txtListEntryPerson.m_ListViewAlign = txtListView.ListViewAlign.Right;
            this.m_txtListEntryPerson.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtListEntryPerson.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListEntryPerson.m_strSaveField = "empid_chr";
            this.m_txtListEntryPerson.m_strShowField = "lastname_vchr";
            this.m_txtListEntryPerson.m_strSQL = null;
            this.m_txtListEntryPerson.Name = "m_txtListEntryPerson";
            this.m_txtListEntryPerson.Size = new System.Drawing.Size(132, 26);
            this.m_txtListEntryPerson.TabIndex = 76;
            this.m_txtListEntryPerson.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtListEntryPerson_GetListDataSource);
            // 
            // m_lbEntryPerson
            // 
            this.m_lbEntryPerson.AutoSize = true;
            this.m_lbEntryPerson.Location = new System.Drawing.Point(586, 189);
            this.m_lbEntryPerson.Name = "m_lbEntryPerson";
            this.m_lbEntryPerson.Size = new System.Drawing.Size(94, 20);
            this.m_lbEntryPerson.TabIndex = 86;
            this.m_lbEntryPerson.Text = "录     入     人:";
            // 
            // m_lblHZXM
            // 
            this.m_lblHZXM.AutoSize = true;
            this.m_lblHZXM.LinkColor = System.Drawing.Color.Black;
            this.m_lblHZXM.Location = new System.Drawing.Point(18, 13);
            this.m_lblHZXM.Name = "m_lblHZXM";
            this.m_lblHZXM.Size = new System.Drawing.Size(68, 20);
            this.m_lblHZXM.TabIndex = 44;
            this.m_lblHZXM.TabStop = true;
            this.m_lblHZXM.Text = "户主姓名:";
            this.m_lblHZXM.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lblHZXM_LinkClicked);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(316, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 20);
            this.label5.TabIndex = 55;
            this.label5.Text = "家庭电话:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(18, 180);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(68, 20);
            this.label16.TabIndex = 83;
            this.label16.Text = "厕所类型:";
            // 
            // m_txtFaMenberCount2
            // 
            this.m_txtFaMenberCount2.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtFaMenberCount2.Location = new System.Drawing.Point(95, 66);
            this.m_txtFaMenberCount2.MaxLength = 2;
            this.m_txtFaMenberCount2.Name = "m_txtFaMenberCount2";
            this.m_txtFaMenberCount2.Size = new System.Drawing.Size(132, 26);
            this.m_txtFaMenberCount2.TabIndex = 52;
            // 
            // m_txtHouseholdCode
            // 
            this.m_txtHouseholdCode.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtHouseholdCode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_txtHouseholdCode.ForeColor = System.Drawing.Color.Red;
            this.m_txtHouseholdCode.Location = new System.Drawing.Point(95, 38);
            this.m_txtHouseholdCode.Name = "m_txtHouseholdCode";
            this.m_txtHouseholdCode.ReadOnly = true;
            this.m_txtHouseholdCode.Size = new System.Drawing.Size(132, 26);
            this.m_txtHouseholdCode.TabIndex = 47;
            // 
            // m_txtHousehold
            // 
            this.m_txtHousehold.BackColor = System.Drawing.Color.White;
            this.m_txtHousehold.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_txtHousehold.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtHousehold.Location = new System.Drawing.Point(95, 10);
            this.m_txtHousehold.Name = "m_txtHousehold";
            this.m_txtHousehold.ReadOnly = true;
            this.m_txtHousehold.Size = new System.Drawing.Size(132, 26);
            this.m_txtHousehold.TabIndex = 43;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(18, 209);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 20);
            this.label17.TabIndex = 84;
            this.label17.Text = "建档医生:";
            // 
            // m_txtListElding
            // 
            this.m_txtListElding.findDataMode = txtListView.findMode.左页为关键字;
            this.m_txtListElding.Location = new System.Drawing.Point(689, 98);
            this.m_txtListElding.m_blnFocuseShow = true;
            this.m_txtListElding.m_blnIsReGetData = false;
            this.m_txtListElding.m_blnPagination = false;
            this.m_txtListElding.m_BlnSendTabSelectOK = true;
            this.m_txtListElding.m_dtbDataSourse = null;
            this.m_txtListElding.m_intDelayTime = 100;
            this.m_txtListElding.m_intPageRows = 10;
            this.m_txtListElding.m_ListViewAlign = txtListView.ListViewAlign.Right;
            this.m_txtListElding.m_listViewSize = new System.Drawing.Point(180, 100);
            this.m_txtListElding.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListElding.m_strSaveField = "dictseqid_chr";
            this.m_txtListElding.m_strShowField = "dictname_vchr";
            this.m_txtListElding.m_strSQL = null;
            this.m_txtListElding.Name = "m_txtListElding";
            this.m_txtListElding.Size = new System.Drawing.Size(132, 26);
            this.m_txtListElding.TabIndex = 60;
            this.m_txtListElding.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtListElding_GetListDataSource);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 20);
            this.label4.TabIndex = 50;
            this.label4.Text = "家庭人口:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(18, 41);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(68, 20);
            this.label22.TabIndex = 49;
            this.label22.Text = "户主编号:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(559, 41);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(124, 20);
            this.label19.TabIndex = 82;
            this.label19.Text = "离最基层医疗机构:";
            // 
            // m_txtListDistance
            // 
            this.m_txtListDistance.findDataMode = txtListView.findMode.左页为关键字;
            this.m_txtListDistance.Location = new System.Drawing.Point(689, 38);
            this.m_txtListDistance.m_blnFocuseShow = true;
            this.m_txtListDistance.m_blnIsReGetData = false;
            this.m_txtListDistance.m_blnPagination = false;
            this.m_txtListDistance.m_BlnSendTabSelectOK = true;
            this.m_txtListDistance.m_dtbDataSourse = null;
            this.m_txtListDistance.m_intDelayTime = 100;
            this.m_txtListDistance.m_intPageRows = 10;
            this.m_txtListDistance.m_ListViewAlign = txtListView.ListViewAlign.Right;
            this.m_txtListDistance.m_listViewSize = new System.Drawing.Point(180, 100);
            this.m_txtListDistance.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListDistance.m_strSaveField = "dictseqid_chr";
            this.m_txtListDistance.m_strShowField = "dictname_vchr";
            this.m_txtListDistance.m_strSQL = null;
            this.m_txtListDistance.Name = "m_txtListDistance";
            this.m_txtListDistance.Size = new System.Drawing.Size(132, 26);
            this.m_txtListDistance.TabIndex = 51;
            this.m_txtListDistance.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtListDistance_GetListDataSource);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(578, 100);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 20);
            this.label13.TabIndex = 80;
            this.label13.Text = "燃   料   类   型:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(578, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 20);
            this.label9.TabIndex = 78;
            this.label9.Text = "家   庭   类   型:";
            // 
            // m_txtListFamilyTpye
            // 
            this.m_txtListFamilyTpye.findDataMode = txtListView.findMode.左页为关键字;
            this.m_txtListFamilyTpye.Location = new System.Drawing.Point(689, 10);
            this.m_txtListFamilyTpye.m_blnFocuseShow = true;
            this.m_txtListFamilyTpye.m_blnIsReGetData = false;
            this.m_txtListFamilyTpye.m_blnPagination = false;
            this.m_txtListFamilyTpye.m_BlnSendTabSelectOK = true;
            this.m_txtListFamilyTpye.m_dtbDataSourse = null;
            this.m_txtListFamilyTpye.m_intDelayTime = 100;
            this.m_txtListFamilyTpye.m_intPageRows = 10;
            this.m_txtListFamilyTpye.m_ListViewAlign = txtListView.ListViewAlign.Right;
            this.m_txtListFamilyTpye.m_listViewSize = new System.Drawing.Point(180, 100);
            this.m_txtListFamilyTpye.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListFamilyTpye.m_strSaveField = "dictseqid_chr";
            this.m_txtListFamilyTpye.m_strShowField = "dictname_vchr";
            this.m_txtListFamilyTpye.m_strSQL = null;
            this.m_txtListFamilyTpye.Name = "m_txtListFamilyTpye";
            this.m_txtListFamilyTpye.Size = new System.Drawing.Size(132, 26);
            this.m_txtListFamilyTpye.TabIndex = 46;
            this.m_txtListFamilyTpye.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtListFamilyTpye_GetListDataSource);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(316, 181);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(68, 20);
            this.label20.TabIndex = 61;
            this.label20.Text = "邮政编码:";
            // 
            // m_txtPostCode
            // 
            this.m_txtPostCode.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtPostCode.Location = new System.Drawing.Point(394, 178);
            this.m_txtPostCode.MaxLength = 6;
            this.m_txtPostCode.Name = "m_txtPostCode";
            this.m_txtPostCode.ReadOnly = true;
            this.m_txtPostCode.Size = new System.Drawing.Size(132, 26);
            this.m_txtPostCode.TabIndex = 69;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(267, 153);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(125, 20);
            this.label12.TabIndex = 74;
            this.label12.Text = "住房使用面积(m²):";
            // 
            // m_txtLiving
            // 
            this.m_txtLiving.Location = new System.Drawing.Point(394, 150);
            this.m_txtLiving.MaxLength = 8;
            this.m_txtLiving.Name = "m_txtLiving";
            this.m_txtLiving.Size = new System.Drawing.Size(132, 26);
            this.m_txtLiving.TabIndex = 64;
            // 
            // m_txtWashroom
            // 
            this.m_txtWashroom.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtWashroom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtWashroom.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_txtWashroom.Location = new System.Drawing.Point(95, 179);
            this.m_txtWashroom.m_dgvAlign = ControlLibrary.txtDataGridView.enumDgvAlign.Left;
            this.m_txtWashroom.m_dgvDataSource = null;
            this.m_txtWashroom.m_dgvLocation = new System.Drawing.Point(0, 22);
            this.m_txtWashroom.m_dgvSize = new System.Drawing.Size(234, 130);
            this.m_txtWashroom.m_intPopertyColumnIndex = 1;
            this.m_txtWashroom.Name = "m_txtWashroom";
            this.m_txtWashroom.ReadOnly = true;
            this.m_txtWashroom.Size = new System.Drawing.Size(132, 26);
            this.m_txtWashroom.TabIndex = 66;
            // 
            // m_txtDgvEntironment
            // 
            this.m_txtDgvEntironment.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDgvEntironment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDgvEntironment.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_txtDgvEntironment.Location = new System.Drawing.Point(95, 122);
            this.m_txtDgvEntironment.m_dgvAlign = ControlLibrary.txtDataGridView.enumDgvAlign.Left;
            this.m_txtDgvEntironment.m_dgvDataSource = null;
            this.m_txtDgvEntironment.m_dgvLocation = new System.Drawing.Point(0, 22);
            this.m_txtDgvEntironment.m_dgvSize = new System.Drawing.Size(430, 203);
            this.m_txtDgvEntironment.m_intPopertyColumnIndex = 1;
            this.m_txtDgvEntironment.Name = "m_txtDgvEntironment";
            this.m_txtDgvEntironment.ReadOnly = true;
            this.m_txtDgvEntironment.Size = new System.Drawing.Size(430, 26);
            this.m_txtDgvEntironment.TabIndex = 59;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(18, 152);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 20);
            this.label11.TabIndex = 77;
            this.label11.Text = "住房类型:";
            // 
            // m_txtListCreateDoc
            // 
            this.m_txtListCreateDoc.findDataMode = txtListView.findMode.左页为关键字;
            this.m_txtListCreateDoc.Location = new System.Drawing.Point(95, 208);
            this.m_txtListCreateDoc.m_blnFocuseShow = true;
            this.m_txtListCreateDoc.m_blnIsReGetData = false;
            this.m_txtListCreateDoc.m_blnPagination = false;
            this.m_txtListCreateDoc.m_BlnSendTabSelectOK = true;
            this.m_txtListCreateDoc.m_dtbDataSourse = null;
            this.m_txtListCreateDoc.m_intDelayTime = 100;
            this.m_txtListCreateDoc.m_intPageRows = 10;
            this.m_txtListCreateDoc.m_ListViewAlign = txtListView.ListViewAlign.Left;
            this.m_txtListCreateDoc.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtListCreateDoc.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListCreateDoc.m_strSaveField = "empid_chr";
            this.m_txtListCreateDoc.m_strShowField = "lastname_vchr";
            this.m_txtListCreateDoc.m_strSQL = null;
            this.m_txtListCreateDoc.Name = "m_txtListCreateDoc";
            this.m_txtListCreateDoc.Size = new System.Drawing.Size(132, 26);
            this.m_txtListCreateDoc.TabIndex = 73;
            this.m_txtListCreateDoc.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtListCreateDoc_GetListDataSource);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(18, 125);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 20);
            this.label10.TabIndex = 71;
            this.label10.Text = "居住环境:";
            // 
            // m_txtListDrinking
            // 
            this.m_txtListDrinking.findDataMode = txtListView.findMode.左页为关键字;
            this.m_txtListDrinking.Location = new System.Drawing.Point(689, 128);
            this.m_txtListDrinking.m_blnFocuseShow = true;
            this.m_txtListDrinking.m_blnIsReGetData = false;
            this.m_txtListDrinking.m_blnPagination = false;
            this.m_txtListDrinking.m_BlnSendTabSelectOK = true;
            this.m_txtListDrinking.m_dtbDataSourse = null;
            this.m_txtListDrinking.m_intDelayTime = 100;
            this.m_txtListDrinking.m_intPageRows = 10;
            this.m_txtListDrinking.m_ListViewAlign = txtListView.ListViewAlign.Right;
            this.m_txtListDrinking.m_listViewSize = new System.Drawing.Point(180, 100);
            this.m_txtListDrinking.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListDrinking.m_strSaveField = "dictseqid_chr";
            this.m_txtListDrinking.m_strShowField = "dictname_vchr";
            this.m_txtListDrinking.m_strSQL = null;
            this.m_txtListDrinking.Name = "m_txtListDrinking";
            this.m_txtListDrinking.Size = new System.Drawing.Size(132, 26);
            this.m_txtListDrinking.TabIndex = 65;
            this.m_txtListDrinking.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtListDrinking_GetListDataSource);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(578, 130);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(104, 20);
            this.label14.TabIndex = 81;
            this.label14.Text = "饮   水   类   型:";
            // 
            // m_chkFamilyMove
            // 
            this.m_chkFamilyMove.AutoSize = true;
            this.m_chkFamilyMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkFamilyMove.Location = new System.Drawing.Point(577, 159);
            this.m_chkFamilyMove.Name = "m_chkFamilyMove";
            this.m_chkFamilyMove.Size = new System.Drawing.Size(105, 24);
            this.m_chkFamilyMove.TabIndex = 70;
            this.m_chkFamilyMove.Text = "家  庭  迁  出";
            this.m_chkFamilyMove.UseVisualStyleBackColor = true;
            this.m_chkFamilyMove.CheckedChanged += new System.EventHandler(this.m_chkFamilyMove_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 20);
            this.label7.TabIndex = 63;
            this.label7.Text = "家庭地址:";
            // 
            // m_txtListFaHouse
            // 
            this.m_txtListFaHouse.findDataMode = txtListView.findMode.左页为关键字;
            this.m_txtListFaHouse.Location = new System.Drawing.Point(95, 150);
            this.m_txtListFaHouse.m_blnFocuseShow = true;
            this.m_txtListFaHouse.m_blnIsReGetData = false;
            this.m_txtListFaHouse.m_blnPagination = false;
            this.m_txtListFaHouse.m_BlnSendTabSelectOK = true;
            this.m_txtListFaHouse.m_dtbDataSourse = null;
            this.m_txtListFaHouse.m_intDelayTime = 100;
            this.m_txtListFaHouse.m_intPageRows = 10;
            this.m_txtListFaHouse.m_ListViewAlign = txtListView.ListViewAlign.Left;
            this.m_txtListFaHouse.m_listViewSize = new System.Drawing.Point(180, 100);
            this.m_txtListFaHouse.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListFaHouse.m_strSaveField = "dictseqid_chr";
            this.m_txtListFaHouse.m_strShowField = "dictname_vchr";
            this.m_txtListFaHouse.m_strSQL = null;
            this.m_txtListFaHouse.Name = "m_txtListFaHouse";
            this.m_txtListFaHouse.Size = new System.Drawing.Size(132, 26);
            this.m_txtListFaHouse.TabIndex = 62;
            this.m_txtListFaHouse.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtListFaHouse_GetListDataSource);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(316, 210);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 20);
            this.label18.TabIndex = 85;
            this.label18.Text = "建档日期:";
            // 
            // m_dtpMoveDat
            // 
            this.m_dtpMoveDat.Enabled = false;
            this.m_dtpMoveDat.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpMoveDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpMoveDat.Location = new System.Drawing.Point(689, 158);
            this.m_dtpMoveDat.m_EnmDateTimeFormat = EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpMoveDat.Mask = "0000年90月90日";
            this.m_dtpMoveDat.Name = "m_dtpMoveDat";
            this.m_dtpMoveDat.Size = new System.Drawing.Size(132, 26);
            this.m_dtpMoveDat.TabIndex = 72;
            this.m_dtpMoveDat.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpCreateDate
            // 
            this.m_dtpCreateDate.Enabled = false;
            this.m_dtpCreateDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpCreateDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCreateDate.Location = new System.Drawing.Point(394, 208);
            this.m_dtpCreateDate.m_EnmDateTimeFormat = EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpCreateDate.Mask = "0000年90月90日";
            this.m_dtpCreateDate.Name = "m_dtpCreateDate";
            this.m_dtpCreateDate.Size = new System.Drawing.Size(132, 26);
            this.m_dtpCreateDate.TabIndex = 75;
            this.m_dtpCreateDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtBelongCS
            // 
            this.m_txtBelongCS.BackColor = System.Drawing.Color.White;
            this.m_txtBelongCS.Location = new System.Drawing.Point(394, 10);
            this.m_txtBelongCS.MaxLength = 2;
            this.m_txtBelongCS.Name = "m_txtBelongCS";
            this.m_txtBelongCS.ReadOnly = true;
            this.m_txtBelongCS.Size = new System.Drawing.Size(132, 26);
            this.m_txtBelongCS.TabIndex = 45;
            this.m_txtBelongCS.TabStop = false;
            // 
            // m_txtFaMenberCount
            // 
            this.m_txtFaMenberCount.Location = new System.Drawing.Point(394, 66);
            this.m_txtFaMenberCount.MaxLength = 2;
            this.m_txtFaMenberCount.Name = "m_txtFaMenberCount";
            this.m_txtFaMenberCount.Size = new System.Drawing.Size(132, 26);
            this.m_txtFaMenberCount.TabIndex = 53;
            // 
            // m_txtListEarning
            // 
            this.m_txtListEarning.findDataMode = txtListView.findMode.左页为关键字;
            this.m_txtListEarning.Location = new System.Drawing.Point(689, 68);
            this.m_txtListEarning.m_blnFocuseShow = true;
            this.m_txtListEarning.m_blnIsReGetData = false;
            this.m_txtListEarning.m_blnPagination = false;
            this.m_txtListEarning.m_BlnSendTabSelectOK = true;
            this.m_txtListEarning.m_dtbDataSourse = null;
            this.m_txtListEarning.m_intDelayTime = 100;
            this.m_txtListEarning.m_intPageRows = 10;
            this.m_txtListEarning.m_ListViewAlign = txtListView.ListViewAlign.Right;
            this.m_txtListEarning.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtListEarning.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListEarning.m_strSaveField = "dictseqid_chr";
            this.m_txtListEarning.m_strShowField = "dictname_vchr";
            this.m_txtListEarning.m_strSQL = null;
            this.m_txtListEarning.Name = "m_txtListEarning";
            this.m_txtListEarning.Size = new System.Drawing.Size(132, 26);
            this.m_txtListEarning.TabIndex = 58;
            this.m_txtListEarning.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtListEarning_GetListDataSource);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(316, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 67;
            this.label3.Text = "所属社区:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(316, 68);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 20);
            this.label8.TabIndex = 68;
            this.label8.Text = "现住人口:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(565, 71);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(116, 20);
            this.label15.TabIndex = 79;
            this.label15.Text = "家 庭 月 均 收 入:";
            // 
            // m_txtFixPhone
            // 
            this.m_txtFixPhone.Location = new System.Drawing.Point(394, 38);
            this.m_txtFixPhone.MaxLength = 17;
            this.m_txtFixPhone.Name = "m_txtFixPhone";
            this.m_txtFixPhone.Size = new System.Drawing.Size(132, 26);
            this.m_txtFixPhone.TabIndex = 56;
            // 
            // m_txtHomeAddress
            // 
            this.m_txtHomeAddress.Location = new System.Drawing.Point(95, 94);
            this.m_txtHomeAddress.MaxLength = 50;
            this.m_txtHomeAddress.Name = "m_txtHomeAddress";
            this.m_txtHomeAddress.Size = new System.Drawing.Size(430, 26);
            this.m_txtHomeAddress.TabIndex = 57;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.BackBolor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.ItemSize = new System.Drawing.Size(150, 32);
            this.tabControl1.LineColor = System.Drawing.Color.FromArgb(206, 206, 206);
            this.tabControl1.Location = new System.Drawing.Point(8, 357);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectItemBackColor = System.Drawing.Color.White;
            this.tabControl1.SelectItemFontColor = System.Drawing.Color.FromArgb(246, 142, 53);
            this.tabControl1.Size = new System.Drawing.Size(854, 218);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 3;
            this.tabControl1.UnSelectItemBackColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.tabControl1.UnSelectItemFontColor = System.Drawing.Color.White;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.m_listMember);
            this.tabPage1.ImageIndex = 2;
            this.tabPage1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabPage1.Location = new System.Drawing.Point(4, 36);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabPage1.Size = new System.Drawing.Size(846, 178);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "家庭成员信息";
            // 
            // m_listMember
            // 
            this.m_listMember.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_colOrder,
            this.m_colInhabitantCode,
            this.m_colInhabitantName,
            this.m_colSex,
            this.m_colBirthDat,
            this.m_colReHousehold,
            this.m_colCulture,
            this.m_colCareer,
            this.m_colCreatDat});
            this.m_listMember.ContextMenuStrip = this.contextMenuStrip1;
            this.m_listMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listMember.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_listMember.FullRowSelect = true;
            this.m_listMember.GridLines = true;
            this.m_listMember.HideSelection = false;
            this.m_listMember.Location = new System.Drawing.Point(3, 3);
            this.m_listMember.MultiSelect = false;
            this.m_listMember.Name = "m_listMember";
            this.m_listMember.OwnerDraw = true;
            this.m_listMember.Size = new System.Drawing.Size(840, 172);
            this.m_listMember.TabIndex = 0;
            this.m_listMember.UseCompatibleStateImageBehavior = false;
            this.m_listMember.View = System.Windows.Forms.View.Details;
            this.m_listMember.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_listMember.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_listMember.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_listMember.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_listMember.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.m_listMember.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_listHabit_MouseDoubleClick);
            // 
            // m_colOrder
            // 
            this.m_colOrder.Text = "序";
            this.m_colOrder.Width = 30;
            // 
            // m_colInhabitantCode
            // 
            this.m_colInhabitantCode.Text = "成员档案号";
            this.m_colInhabitantCode.Width = 135;
            // 
            // m_colInhabitantName
            // 
            this.m_colInhabitantName.Text = "姓名";
            this.m_colInhabitantName.Width = 100;
            // 
            // m_colSex
            // 
            this.m_colSex.Text = "性别";
            this.m_colSex.Width = 50;
            // 
            // m_colBirthDat
            // 
            this.m_colBirthDat.Text = "出生日期";
            this.m_colBirthDat.Width = 100;
            // 
            // m_colReHousehold
            // 
            this.m_colReHousehold.Text = "与户主关系";
            this.m_colReHousehold.Width = 90;
            // 
            // m_colCulture
            // 
            this.m_colCulture.Text = "文化程度";
            this.m_colCulture.Width = 85;
            // 
            // m_colCareer
            // 
            this.m_colCareer.Text = "职业";
            this.m_colCareer.Width = 125;
            // 
            // m_colCreatDat
            // 
            this.m_colCreatDat.Text = "建档日期";
            this.m_colCreatDat.Width = 100;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmiGRXX,
            this.toolStripSeparator11,
            this.m_tsmtHZGX,
            this.toolStripSeparator10,
            this.m_tsmtCYQR,
            this.m_tsmiCYQC});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(155, 104);
            // 
            // m_tsmiGRXX
            // 
            this.m_tsmiGRXX.Name = "m_tsmiGRXX";
            this.m_tsmiGRXX.Size = new System.Drawing.Size(154, 22);
            this.m_tsmiGRXX.Text = "个人信息";
            this.m_tsmiGRXX.Click += new System.EventHandler(this.m_tsmiGRXX_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(151, 6);
            // 
            // m_tsmtHZGX
            // 
            this.m_tsmtHZGX.Name = "m_tsmtHZGX";
            this.m_tsmtHZGX.Size = new System.Drawing.Size(154, 22);
            this.m_tsmtHZGX.Text = "修改与户主关系";
            this.m_tsmtHZGX.Click += new System.EventHandler(this.m_tsmtHZGX_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(151, 6);
            // 
            // m_tsmtCYQR
            // 
            this.m_tsmtCYQR.Name = "m_tsmtCYQR";
            this.m_tsmtCYQR.Size = new System.Drawing.Size(154, 22);
            this.m_tsmtCYQR.Text = "成员迁入";
            this.m_tsmtCYQR.Click += new System.EventHandler(this.m_tsmtCYQR_Click);
            // 
            // m_tsmiCYQC
            // 
            this.m_tsmiCYQC.Name = "m_tsmiCYQC";
            this.m_tsmiCYQC.Size = new System.Drawing.Size(154, 22);
            this.m_tsmiCYQC.Text = "成员迁出";
            this.m_tsmiCYQC.Click += new System.EventHandler(this.m_tsmiCYQC_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.White;
            this.tabPage5.Controls.Add(this.m_lsvFamilyMainHealth);
            this.tabPage5.ImageIndex = 1;
            this.tabPage5.Location = new System.Drawing.Point(4, 36);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(846, 178);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "家庭主要健康问题";
            // 
            // m_lsvFamilyMainHealth
            // 
            this.m_lsvFamilyMainHealth.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.m_lsvFamilyMainHealth.ContextMenuStrip = this.contextMenuStrip2;
            this.m_lsvFamilyMainHealth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvFamilyMainHealth.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lsvFamilyMainHealth.FullRowSelect = true;
            this.m_lsvFamilyMainHealth.GridLines = true;
            this.m_lsvFamilyMainHealth.HideSelection = false;
            this.m_lsvFamilyMainHealth.Location = new System.Drawing.Point(3, 3);
            this.m_lsvFamilyMainHealth.MultiSelect = false;
            this.m_lsvFamilyMainHealth.Name = "m_lsvFamilyMainHealth";
            this.m_lsvFamilyMainHealth.OwnerDraw = true;
            this.m_lsvFamilyMainHealth.Size = new System.Drawing.Size(840, 172);
            this.m_lsvFamilyMainHealth.TabIndex = 1;
            this.m_lsvFamilyMainHealth.UseCompatibleStateImageBehavior = false;
            this.m_lsvFamilyMainHealth.View = System.Windows.Forms.View.Details;
            this.m_lsvFamilyMainHealth.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvFamilyMainHealth.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvFamilyMainHealth.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvFamilyMainHealth.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvFamilyMainHealth.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序";
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "问题名称";
            this.columnHeader2.Width = 180;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "ICPC编码";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "发生日期";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "记录日期";
            this.columnHeader5.Width = 100;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "接诊医生";
            this.columnHeader6.Width = 90;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "备注";
            this.columnHeader7.Width = 210;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmiEdit,
            this.m_tsmiDel});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(113, 48);
            // 
            // m_tsmiEdit
            // 
            this.m_tsmiEdit.Name = "m_tsmiEdit";
            this.m_tsmiEdit.Size = new System.Drawing.Size(112, 22);
            this.m_tsmiEdit.Text = "编辑(&E)";
            this.m_tsmiEdit.Click += new System.EventHandler(this.m_tsmiEdit_Click);
            // 
            // m_tsmiDel
            // 
            this.m_tsmiDel.Name = "m_tsmiDel";
            this.m_tsmiDel.Size = new System.Drawing.Size(112, 22);
            this.m_tsmiDel.Text = "删除(&D)";
            this.m_tsmiDel.Click += new System.EventHandler(this.m_tsmiDel_Click);
            // 
            // m_txtCreateOrgan
            // 
            this.m_txtCreateOrgan.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCreateOrgan.Location = new System.Drawing.Point(642, 8);
            this.m_txtCreateOrgan.Name = "m_txtCreateOrgan";
            this.m_txtCreateOrgan.Size = new System.Drawing.Size(132, 26);
            this.m_txtCreateOrgan.TabIndex = 2;
            this.m_txtCreateOrgan.Visible = false;
            this.m_txtCreateOrgan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // m_txtListFamilyCode
            // 
            this.m_txtListFamilyCode.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtListFamilyCode.findDataMode = txtListView.findMode.左页为关键字;
            this.m_txtListFamilyCode.Location = new System.Drawing.Point(89, 41);
            this.m_txtListFamilyCode.m_blnFocuseShow = true;
            this.m_txtListFamilyCode.m_blnIsReGetData = false;
            this.m_txtListFamilyCode.m_blnPagination = true;
            this.m_txtListFamilyCode.m_BlnSendTabSelectOK = true;
            this.m_txtListFamilyCode.m_dtbDataSourse = null;
            this.m_txtListFamilyCode.m_intDelayTime = 100;
            this.m_txtListFamilyCode.m_intPageRows = 12;
            this.m_txtListFamilyCode.m_ListViewAlign = txtListView.ListViewAlign.Left;
            this.m_txtListFamilyCode.m_listViewSize = new System.Drawing.Point(260, 200);
            this.m_txtListFamilyCode.m_strFieldsArr = new string[] {
        "familycord_chr",
        "inhabitantname_vchr"};
            this.m_txtListFamilyCode.m_strSaveField = "seqid_int";
            this.m_txtListFamilyCode.m_strShowField = "familycord_chr";
            this.m_txtListFamilyCode.m_strSQL = null;
            this.m_txtListFamilyCode.Name = "m_txtListFamilyCode";
            this.m_txtListFamilyCode.Size = new System.Drawing.Size(153, 26);
            this.m_txtListFamilyCode.TabIndex = 1;
            this.m_txtListFamilyCode.TabStop = false;
            this.m_txtListFamilyCode.ItemSelectedOK += new txtListView.EventItemSelectedOK(this.m_txtListFamilyCode_ItemSelectedOK);
            this.m_txtListFamilyCode.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtListFamilyCode_GetListDataSource);
            // 
            // m_txtListBelongToCS
            // 
            this.m_txtListBelongToCS.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtListBelongToCS.findDataMode = txtListView.findMode.左页为关键字;
            this.m_txtListBelongToCS.Location = new System.Drawing.Point(89, 9);
            this.m_txtListBelongToCS.m_blnFocuseShow = true;
            this.m_txtListBelongToCS.m_blnIsReGetData = false;
            this.m_txtListBelongToCS.m_blnPagination = false;
            this.m_txtListBelongToCS.m_BlnSendTabSelectOK = true;
            this.m_txtListBelongToCS.m_dtbDataSourse = null;
            this.m_txtListBelongToCS.m_intDelayTime = 100;
            this.m_txtListBelongToCS.m_intPageRows = 10;
            this.m_txtListBelongToCS.m_ListViewAlign = txtListView.ListViewAlign.Left;
            this.m_txtListBelongToCS.m_listViewSize = new System.Drawing.Point(260, 97);
            this.m_txtListBelongToCS.m_strFieldsArr = new string[] {
        "communityname_vchr"};
            this.m_txtListBelongToCS.m_strSaveField = "communitycode_chr";
            this.m_txtListBelongToCS.m_strShowField = "communityname_vchr";
            this.m_txtListBelongToCS.m_strSQL = null;
            this.m_txtListBelongToCS.Name = "m_txtListBelongToCS";
            this.m_txtListBelongToCS.ReadOnly = true;
            this.m_txtListBelongToCS.Size = new System.Drawing.Size(153, 26);
            this.m_txtListBelongToCS.TabIndex = 0;
            this.m_txtListBelongToCS.ItemSelectedOK += new txtListView.EventItemSelectedOK(this.m_txtListBelongToCS_ItemSelectedOK);
            this.m_txtListBelongToCS.GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtListBelongToCS_GetListDataSource);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "家庭编号:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "所属社区:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(571, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "移动电话:";
            this.label6.Visible = false;
            // 
            // m_txtMobilePhone
            // 
            this.m_txtMobilePhone.Location = new System.Drawing.Point(642, 41);
            this.m_txtMobilePhone.MaxLength = 15;
            this.m_txtMobilePhone.Name = "m_txtMobilePhone";
            this.m_txtMobilePhone.Size = new System.Drawing.Size(132, 26);
            this.m_txtMobilePhone.TabIndex = 3;
            this.m_txtMobilePhone.Visible = false;
            this.m_txtMobilePhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            this.m_txtMobilePhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtInputNumable);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(572, 10);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 20);
            this.label21.TabIndex = 5;
            this.label21.Text = "建档单位:";
            this.label21.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "allPutImage.jpg");
            this.imageList1.Images.SetKeyName(1, "hasMedImage.BMP");
            this.imageList1.Images.SetKeyName(2, "31.gif");
            // 
            // ctlFamilyHealthRecords
            // 
            this.AccessibleDescription = "家庭健康档案";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "ctlFamilyHealthRecords";
            this.Size = new System.Drawing.Size(875, 615);
            this.Load += new System.EventHandler(this.ctlFamilyHealthRecords_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFamilyLiving)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvVisit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFamilyType)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
