/*
 * Drives a WinForms screen for resident health records. The user picks a community through a chain
 * of cascading list boxes, then a household and a resident, and the resident's data is loaded
 * through a controller that receives this control at construction. Activate loads dictionaries,
 * employees and the community chain once, then uses m_intIsSame to decide whether to reload the
 * current resident. Choosing a community writes its code into m_objController.m_strChooseCS, and
 * that code is the parent filter for the next level's list. The selection handlers share
 * m_intAddFamilyORMember, which sets whether the form is cleared and the resident box enabled, and
 * m_mthSetCS refills the chain from arrays of codes and names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Ehr.Control;
using jalmeDor.CommunitySystem;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Ehr.Base.Gui;
using ControlLibrary;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.CommunityModule
{
    public partial class ctlInhabitantHealthRecords : ctlCSBaseControl, IWorkItem
    {        
        private int m_intModifyCreateDoctor = 0;
        private bool m_blnCreateDoctorIsNull = false;

        internal int m_intReadFromHIS = 1;

        private int intPreRowIndex = -1;
        private bool blnFirstSelectionChanged = true;
        private bool blnQF = false;

        internal int m_intIsCityStandard = 0;

        private string m_strDefaultFamilyAdd = string.Empty;

        internal bool m_blnIsRemoveFamily = false;

        internal clsDialyHabit m_objDialyHabit = null;

        private bool m_blnHasInitPrintTool = false;

        /// <summary>
        /// Passed to the constructor of each community list box that m_mthInitCurrentCS creates at
        /// run time.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 用于确定页面的显示方式
        /// </summary>
        public int M_intISame
        {
            // Activate reads this value: 1 reloads the current resident's basic info with the
            // second argument false, 2 reloads it with true, and both are reset to 0 afterwards;
            // any other value causes no reload.
            set { m_intIsSame = value; }
            get { return m_intIsSame; }
        }

        /// <summary>
        /// 用于设置是否是从健康体检的首页进入的标志
        /// </summary>
        public bool M_bFormFristPage
        {
            // When true, Activate forces m_intIsSame to 2 on every activation, because the flag is
            // not cleared in this class.
            set { m_boolFromFristPage = value; }
            get { return m_boolFromFristPage; }
        }

        public int M_intStytle
        {
            // The default constructor sets 2; the int constructor overrides it, and a value of 1
            // there also shows the local checkbox and fills in the default creator, entry person,
            // unit and date.
            set { m_intStytle = value; }
            get { return m_intStytle; }
        }

        public clsFamilyRecord_VO m_objCurrentFamily
        {
            // Has no local backing field, so reads and writes go straight to the controller's
            // current family.
            set { m_objController.m_objCurrentFamily = value; }
            get { return m_objController.m_objCurrentFamily; }
        }

        public clsInhabitantRecord_VO M_objCurrentInhabitant
        {
            // The chained assignment stores the same reference in the local field and in the
            // controller. The getter reads only the local field, so code that assigns
            // m_objCurrentInhabitant directly, as Activate and the level handler do, does not
            // update the controller.
            set { m_objController.m_objCurrentInhabitant = m_objCurrentInhabitant = value; }
            get { return m_objCurrentInhabitant; }
        }
       
        public ctlInhabitantHealthRecords()
        {
            InitializeComponent(); 

            // The controller gets this control as its owner and must exist before anything reads
            // m_objCurrentFamily or calls into the controller.
            m_objController = new clsCtl_InhabitantHealthRecord(this);
            m_objChrRecord = new clsCtl_ChroniceRecord(); 

            m_blnIsInit = false;
            m_intAddFamilyORMember = 0;
            m_intIsSame = 0;           
            // Activate sets all four flags back to true whenever it switches to a different
            // resident code.
            m_blnIsInitTabPage = new bool[4] { true, true, true, true };
            m_intStytle = 2;
            // Hidden by default; only the style-1 constructor makes it visible.
            m_chkIsLocal.Visible = false;           

            // Turning off automatic columns makes the grids show only the columns defined on them,
            // not every column of the bound data.
            m_dgvCheckSchemeHistory.AutoGenerateColumns = false;
            m_dgvCheckResult.AutoGenerateColumns = false;

            // When the hjalriria name contains this town name, the labels switch to completion
            // wording. The record date is shown and set to today, and the entry person is fixed to
            // the logged-in user.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR.Contains("示例镇"))
            {
                m_lbEntryPerson.Text = "完善医生:";
                m_lblRecordDate.Text = "完善日期:";
                m_lblRecordDate.Visible = true;
                this.m_dtRecordDate.Visible = true;

                // The date is written as text in the yyyy年MM月dd日 pattern, the same format used for
                // the creation date elsewhere in this class.
                this.m_dtRecordDate.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                this.m_txtEntryPerson.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                this.m_txtEntryPerson.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                // Disabled so the entry person stays the logged-in user.
                this.m_txtEntryPerson.Enabled = false;

                this.m_plnComplete.Visible = true;
                this.m_lblComplete.Visible = true;
                
            }
        }

        #region 设置页面病号信息
        public string m_StrPatientCardNo
        {
            get { return strPatientCardNo; }
            set { strPatientCardNo = value; }
        }
        #endregion
        private void SetTabUnVisible()
        {
            // Activate calls this at the end of every activation, so these pages are never left in
            // the tab control after Activate returns.
            tabControl2.TabPages.Remove(this.tabPage1);
            tabControl2.TabPages.Remove(this.tabPage2);
            tabControl2.TabPages.Remove(this.tabPage3);
            tabControl2.TabPages.Remove(this.tabPage4);
            tabControl2.TabPages.Remove(this.tabPage5);
            tabControl2.TabPages.Remove(this.tabPage7);
            tabControl2.TabPages.Remove(this.tabPage8);
            tabControl2.TabPages.Remove(this.tabPage9);
            tabControl2.TabPages.Remove(this.tabPage10);
        }
        private void SetTabVisible()
        {
            // Puts the same pages back in the same order in which SetTabUnVisible removes them.
            tabControl2.TabPages.Add(this.tabPage1);
            tabControl2.TabPages.Add(this.tabPage2);
            tabControl2.TabPages.Add(this.tabPage3);
            tabControl2.TabPages.Add(this.tabPage4);
            tabControl2.TabPages.Add(this.tabPage5);
            tabControl2.TabPages.Add(this.tabPage7);
            tabControl2.TabPages.Add(this.tabPage8);
            tabControl2.TabPages.Add(this.tabPage9);
            tabControl2.TabPages.Add(this.tabPage10);
        }

        /// <summary>
        /// Chains to the default constructor, so every default is set before the style is
        /// overridden.
        /// </summary>
        public ctlInhabitantHealthRecords(int p_intStytle)
            : this()
        {
            m_intStytle = p_intStytle;
            // Right after construction the checkbox still holds its initial state, so this test
            // depends on how the checkbox was set up in InitializeComponent.
            if (p_intStytle == 1 && !m_chkIsLocal.Checked)
            {
                m_chkIsLocal.Visible = true;
                m_txtListCreateDoc.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                m_txtListCreateDoc.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                m_txtEntryPerson.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                m_txtEntryPerson.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                m_txtCreateUnit.Text = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                m_dtpCreateDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
            }
            
        }


        /// <summary>
        /// 加载数据
        /// </summary>
        public void Activate()
        {

            // One-time setup guarded by m_blnIsInit, which is set at the end of this block, so
            // lookups load only on the first activation.
            if (!m_blnIsInit)
            {
                m_mthInitControls();
                // The dictionary set has to load first, because the fee and allergy boxes below
                // take their default text from m_dtDictSet.
                m_objController.m_mthGetCSDictSet();                
                m_objController.m_mthGetCreateUnitList();
                m_objController.m_lngGetEmployee();
                // This creates m_txtListAdd, which the community selection handlers and m_mthSetCS
                // rely on.
                m_mthInitCurrentCS();
                m_mthInitOtherTxtListView();
                // Two columns of 215 and 80 pixels, bound in order to the name and code fields on
                // the next line.
                m_txtDgvFee.m_mthDataGridViewInit(new string[] { "医费承担", "编码" }, new int[] { 215, 80 }, m_txtListFee_GetListDataSource());
                m_txtDgvFee.m_mthDataGridViewDataBind(new string[] { "dictname_vchr", "dictdefinecode_vchr" });
                m_txtDgvFee.m_intPopertyColumnIndex = 0;
                // Preselects the first row of the dictionary view; if the view is empty, the box
                // stays blank.
                if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                {
                    m_txtDgvFee.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();
                    m_txtDgvFee.m_mthSetCheckBoxByText();
                }
                #region 过敏药物
                m_txtDeformityCase.m_mthDataGridViewInit(new string[] { "过敏药物", "编码" }, new int[] { 215, 80 }, m_txtDeformityCase_GetListDataSource());
                m_txtDeformityCase.m_mthDataGridViewDataBind(new string[] { "dictname_vchr", "dictdefinecode_vchr" });
                m_txtDeformityCase.m_intPopertyColumnIndex = 0;
                if (m_objController.m_dtDictSet.DefaultView.Count > 0)
                {
                    m_txtDeformityCase.Text = m_objController.m_dtDictSet.DefaultView[0].Row["dictname_vchr"].ToString().Trim();
                    m_txtDeformityCase.m_mthSetCheckBoxByText();
                }
                #endregion
                // Fills in the logged-in user and today's date on first activation, the same
                // values the style-1 constructor sets.
                m_txtListCreateDoc.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                m_txtListCreateDoc.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                m_txtEntryPerson.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                m_txtEntryPerson.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                m_dtpCreateDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                m_txtCreateUnit.Text = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                m_blnIsInit = true;
            }
            // An inhabitant ID supplied by the base class takes priority. For example, if the
            // current code is A and the base ID is B, the code becomes B, the mode becomes 2, and
            // every tab is marked for re-initialization.
            if (!string.IsNullOrEmpty(base.m_strCurrentInhabitantID))
            {
                if (m_objCurrentInhabitant == null)
                {
                    // The new object carries only the resident code; the reload below fills in the
                    // rest.
                    clsInhabitantRecord_VO m_newObjInhabitRecord = new clsInhabitantRecord_VO();
                    m_newObjInhabitRecord.m_strINHABITANTCODE_CHR = base.m_strCurrentInhabitantID;
                    m_objCurrentInhabitant = m_newObjInhabitRecord;
                    m_intIsSame = 2;
                    m_blnIsInitTabPage[0] = true;
                    m_blnIsInitTabPage[1] = true;
                    m_blnIsInitTabPage[2] = true;
                    m_blnIsInitTabPage[3] = true;
                }
                else
                {
                    if (m_objCurrentInhabitant.m_strINHABITANTCODE_CHR != base.m_strCurrentInhabitantID)
                    {
                        // Changes the code on the existing object in place, so the previous
                        // resident's other fields stay on it until the reload replaces them.
                        m_objCurrentInhabitant.m_strINHABITANTCODE_CHR = base.m_strCurrentInhabitantID;
                        m_intIsSame = 2;
                        m_blnIsInitTabPage[0] = true;
                        m_blnIsInitTabPage[1] = true;
                        m_blnIsInitTabPage[2] = true;
                        m_blnIsInitTabPage[3] = true;
                    }
                }
            }
            // Overrides whatever mode was set before, so entry from the first page always triggers
            // a full reload.
            if (m_boolFromFristPage)
            {
                m_intIsSame = 2;
            }
            // The checks run in sequence; because mode 1 resets to 0, the mode-2 branch cannot
            // also run in the same call.
            if (m_intIsSame == 1)
            {
                if (m_objCurrentInhabitant != null)
                {
                    m_objController.m_mthGetMemberBseInfo(m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, false);
                }
                m_intIsSame = 0;
            }
            if (m_intIsSame == 2)
            {
                if (m_objCurrentInhabitant != null)
                {
                    m_objController.m_mthGetMemberBseInfo(m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, true);
                }
                m_intIsSame = 0;
            }

            // Runs on every activation, including the first, so these tabs are removed each time.
            SetTabUnVisible();
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public void Exit()
        {
            // Detaches the control from its parent form and then disposes it, so the instance
            // cannot be shown again.
            Form f1 = FindForm();
            f1.Controls.Remove(this);
            Dispose();
        }
        public string ItemName
        {
            get { return Name; }
        }

        /// <summary>
        /// 打印数据
        /// </summary>
        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public void Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #region IWorkItem 成员
        public string Title
        {
            get { return AccessibleDescription; }
        }

        #endregion

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            Exit();
        }
        /// <summary>
        /// 文本框内容检查
        /// </summary>
        private void m_mthInitControls()
        {
            // Attaches input checks from the shared helper to the ID card box and the postal code
            // box.
            clsCtl_Public l_objPublicPerson = new clsCtl_Public();

            l_objPublicPerson.m_mthCheckedIdCard(new TextBoxBase[] { this.m_txtIDCard });//身份证
            l_objPublicPerson.m_mthCheckedEmail(new TextBoxBase[] { this.m_txtPostalCode }); //邮编
        }

        /// <summary>
        /// 初始化当前社区
        /// </summary>
        private void m_mthInitCurrentCS()
        {
            // If the current community cannot be read (a result of 0 or less), a message is shown
            // and the method returns before the level boxes are created, so m_txtListAdd stays
            // unassigned.
            if (m_objController.m_lngGetCurrentCS() <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获取当前社区失败，请设置当前社区", "家庭健康档案", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            clsColumns_VO[] l_objColsCfg =  {   new clsColumns_VO("社区", "communityname_vchr", HorizontalAlignment.Left, 130),  
                                            new clsColumns_VO("编号", "communitycode_chr", HorizontalAlignment.Left, 110)   };

            m_txtBelongToCS.m_mthInitListView(l_objColsCfg);

            // Creates one box per level below the current community, based on the controller's
            // level count.
            m_txtListAdd = new txtListView[m_objController.m_intCurrentCSLevel];
            Size l_szTxtSize ;
            // Up to six levels, each box is 132 pixels wide. Beyond that, the boxes share about
            // 600 pixels; for example, 8 levels give 600/8 - 15 = 60 pixels each.
            if (m_objController.m_intCurrentCSLevel <= 6)
            {
               l_szTxtSize = new Size(132, 23);
            }
            else
            {
                l_szTxtSize = new Size(600 / m_objController.m_intCurrentCSLevel - 15, 23);
            }
            for (int i = 0; i < m_txtListAdd.Length; i++)
            {
                m_txtListAdd[i] = new txtListView(this.components); 
                m_txtListAdd[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                m_txtListAdd[i].findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.segmentationLocal;
                // Places the boxes side by side with a 15-pixel gap, starting after x = 260. With
                // a width of 132, box 0 sits at x = 275 and box 1 at x = 260 + 132 + 30 = 422.
                m_txtListAdd[i].Location = new System.Drawing.Point(260 + i*l_szTxtSize.Width + 15*(i+1),13);
                m_txtListAdd[i].m_blnFocuseShow = true;
                m_txtListAdd[i].m_blnPagination = false;
                // No fixed table: the rows come from the GetListDataSource event, which filters by
                // the currently chosen parent community.
                m_txtListAdd[i].m_dtbDataSourse = null;
                m_txtListAdd[i].m_intDelayTime = 100;
                m_txtListAdd[i].m_intPageRows = 10;
                m_txtListAdd[i].m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
                m_txtListAdd[i].m_listViewSize = new System.Drawing.Point(260, 200);
                m_txtListAdd[i].m_strFieldsArr = new string[] { "communityname_vchr" };
                m_txtListAdd[i].m_strSaveField = "communitycode_chr";
                m_txtListAdd[i].m_strShowField = "communityname_vchr";
                m_txtListAdd[i].m_strSQL = null;
                m_txtListAdd[i].Size = l_szTxtSize;
                m_txtListAdd[i].TabIndex = 26;
                // The level handler reads the index back from this name: "m_txtListAdd" is 12
                // characters long, so Substring(12) returns the index.
                m_txtListAdd[i].Name = "m_txtListAdd" + i.ToString();
                m_txtListAdd[i].ReadOnly = true;
                m_txtListAdd[i].BackColor = Color.White;
                // Stays hidden until its parent level is chosen and has children.
                m_txtListAdd[i].Visible = false;
                // Every level box shares the same three handlers; the selection handler tells them
                // apart by name.
                m_txtListAdd[i].GetListDataSource += new txtListView.EventExecuteGetDataMethod(m_txtListAdd_GetListDataSource);
                m_txtListAdd[i].ItemPreSelected += new txtListView.EventItemPreSelected(m_txtList_ItemPreSelected);
                m_txtListAdd[i].ItemSelectedOK += new txtListView.EventItemSelectedOK(m_txtListAdd_ItemSelectedOk);
                panel1.Controls.Add(m_txtListAdd[i]);
            }
        }

        /// <summary>
        /// 查询所在社区
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtListAdd_GetListDataSource()
        {
            // The filter is set on the shared DefaultView and stays there after this call; ToTable
            // returns a copy of only the children of m_strChooseCS.
            m_objController.m_dtCurrentCS.DefaultView.RowFilter = "parentcommunity_chr = '" + m_objController.m_strChooseCS + "'";
                return m_objController.m_dtCurrentCS.DefaultView.ToTable();
        }

        /// <summary>
        /// 添加多级社区选择事件
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void m_txtListAdd_ItemSelectedOk(object s, EventArgs e)
        {
            // Mode 2, set at the end of the top-level handler, lasts for a single selection: it
            // falls back to 0 here, and then the form is cleared.
            if (m_intAddFamilyORMember == 2)
            {
                m_intAddFamilyORMember = 0;
            }
            if (m_intAddFamilyORMember == 0)
                m_mthClear();
            // Assigns the field directly rather than the property, so only the local reference is
            // cleared.
            m_objCurrentInhabitant = null;
            m_listAllergic.Items.Clear();
            m_txtInhabitantCode.Enabled = false;
            m_txtInhabitantCode.Text = "";
            m_txtInhabitantCode.Value = "";
            m_txtListFamilyCode.Enabled = false;
            m_txtListFamilyCode.Text = "";
            m_txtListFamilyCode.Value = "";
            m_txtHousehold.Text = "";
            
            txtListView m_txtTempListView = s as txtListView;
            // The chosen code becomes the parent filter that the next level's data source uses.
            m_objController.m_strChooseCS = m_txtTempListView.Value;
            int iTagIndex = 0;
            // Gives the index of the next level; for example, the sender "m_txtListAdd2" yields 2
            // + 1 = 3.
            iTagIndex = int.Parse(m_txtTempListView.Name.Substring(12)) + 1;
            // Clears, hides and disables every deeper level so that choices made under the
            // previous parent do not remain.
            for (; iTagIndex < m_txtListAdd.Length; iTagIndex++)
            {
                m_txtListAdd[iTagIndex].Text = "";
                m_txtListAdd[iTagIndex].Value = "";
                m_txtListAdd[iTagIndex].Visible = false;
                m_txtListAdd[iTagIndex].Enabled = false;
            }
            iTagIndex = int.Parse(m_txtTempListView.Name.Substring(12)) + 1;
            // There is a next level only when the sender is not the last box.
            if (iTagIndex < m_txtListAdd.Length)
            {
                // The list view is set up on first use; after that, the rows are refilled from the
                // newly filtered data source.
                if (m_txtListAdd[iTagIndex].m_listView == null)
                {
                    clsColumns_VO[] l_objColsCfg = {   new clsColumns_VO("社区", "communityname_vchr", HorizontalAlignment.Left, 130),  
                                                       new clsColumns_VO("编号", "communitycode_chr", HorizontalAlignment.Left, 110)   };
                    m_txtListAdd[iTagIndex].m_mthInitListView(l_objColsCfg);
                }
                else
                {
                    m_txtListAdd[iTagIndex].m_dtbDataSourse = m_txtListAdd_GetListDataSource();
                    m_txtListAdd[iTagIndex].m_mthFillData();
                }
                // The next level is shown and focused only when it has child rows. Otherwise the
                // chain ends here and resident entry takes over.
                if (m_txtListAdd[iTagIndex].m_dtvDataSouse != null && m_txtListAdd[iTagIndex].m_dtvDataSouse.Count > 0)
                {
                    m_txtListAdd[iTagIndex].Enabled = true;
                    m_txtListAdd[iTagIndex].Visible = true;
                    m_txtListAdd[iTagIndex].Focus();
                }
                else
                {
                    m_txtListAdd[iTagIndex].Visible = false;
                    // The resident code box is enabled only in mode 0; in mode 1 it stays disabled
                    // as set above.
                    if(m_intAddFamilyORMember ==0)
                    {
                        m_txtInhabitantCode.Enabled = true;
                    }
                    // The columns are set only while no list view exists, so whichever branch runs
                    // first fixes the column order of the resident list.
                    if (m_txtInhabitantCode.m_listView == null)
                    {
                        clsColumns_VO[] l_objColsCfg = {   new clsColumns_VO("姓名", "inhabitantname_vchr", HorizontalAlignment.Left, 90),  
                                                      new clsColumns_VO("居民编号", "inhabitantcode_chr", HorizontalAlignment.Left, 150)   };
                        m_txtInhabitantCode.m_mthInitListView(l_objColsCfg);
                    }

                }
            }
            else
            {
                if (m_intAddFamilyORMember == 0)
                {
                    m_txtInhabitantCode.Enabled = true;
                }
                if (m_txtInhabitantCode.m_listView == null)
                {
                    clsColumns_VO[] l_objColsCfg = {   new clsColumns_VO("居民编号", "inhabitantcode_chr", HorizontalAlignment.Left, 130),  
                                                      new clsColumns_VO("姓名", "inhabitantname_vchr", HorizontalAlignment.Left, 110)   };
                    m_txtInhabitantCode.m_mthInitListView(l_objColsCfg);
                }
    
            }
            // Fills the postcode and address from the data row of the chosen community.
            if (m_txtTempListView.SelectedItem != null)
            {
                m_mthSetPostCodeAddress(m_txtTempListView.SelectedItem.Row);
            }
        }

        private void m_txtList_ItemPreSelected(object s, EventItemPreSelectedArgs e)
        {

        }

        /// <summary>
        /// 单独处理所属社区 选择事件    由于填写家庭信息控件名称和其它不一样而单独处理
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void m_txtListBelongToCS_ItemSelectedOK(object s, EventArgs e)
        {
            if (m_intAddFamilyORMember == 2)
            {
                m_intAddFamilyORMember = 0;
            }
            // In mode 0 the display mode goes back to 0, so the next Activate does not reload a
            // resident.
            if (m_intAddFamilyORMember == 0)
                m_intIsSame = 0;
            // Clears the controller's current family, because a new top-level community
            // invalidates the household.
            m_objController.m_objCurrentFamily = null;
            m_txtInhabitantCode.Text = "";
            m_txtInhabitantCode.Value = "";
            m_txtInhabitantCode.Enabled = false;
            m_txtListFamilyCode.Text = "";
            m_txtListFamilyCode.Value = "";
            m_txtListFamilyCode.Enabled = false;
            m_txtHousehold.Text = "";
            txtListView m_txtTempListView = s as txtListView; ;
            m_objController.m_strChooseCS = m_txtTempListView.Value;
            // A top-level change clears every level box and refills only level 0 with the children
            // of the chosen community.
            if (m_txtListAdd != null && m_txtListAdd.Length != 0)
            {
                for (int i = 0; i < m_txtListAdd.Length; i++)
                {
                    m_txtListAdd[i].Text = "";
                    m_txtListAdd[i].Value = "";
                    m_txtListAdd[i].Visible = false;
                    m_txtListAdd[i].Enabled = false;
                }

                if (m_txtListAdd[0].m_listView == null)
                {
                    clsColumns_VO[] l_objColsCfg = {   new clsColumns_VO("社区", "communityname_vchr", HorizontalAlignment.Left, 130),  
                                                          new clsColumns_VO("编号", "communitycode_chr", HorizontalAlignment.Left, 110)   };
                    m_txtListAdd[0].m_mthInitListView(l_objColsCfg);
                }
                else
                {
                    m_txtListAdd[0].m_dtbDataSourse = m_txtListAdd_GetListDataSource();
                    m_txtListAdd[0].m_mthFillData();
                }
                // Level 0 is shown only when the chosen community has children; otherwise resident
                // entry starts directly under the top level.
                if (m_txtListAdd[0].m_dtvDataSouse != null && m_txtListAdd[0].m_dtvDataSouse.Count > 0)
                {
                    m_txtListAdd[0].Enabled = true;
                    m_txtListAdd[0].Visible = true;
                    m_txtListAdd[0].Focus();
                }
                else
                {
                    m_txtListAdd[0].Visible = false;
                    if (m_intAddFamilyORMember == 0)
                    {
                        m_txtInhabitantCode.Enabled = true;
                    }
                    if (m_txtInhabitantCode.m_listView == null)
                    {
                        clsColumns_VO[] l_objColsCfg = {   new clsColumns_VO("姓名", "inhabitantname_vchr", HorizontalAlignment.Left, 110),  
                                                          new clsColumns_VO("居民编号", "inhabitantcode_chr", HorizontalAlignment.Left, 130)   };
                        m_txtInhabitantCode.m_mthInitListView(l_objColsCfg);
                    }
                }
            }
            else
            {
                if (m_intAddFamilyORMember == 0)
                {
                    m_txtInhabitantCode.Enabled = true;
                }
                if (m_txtInhabitantCode.m_listView == null)
                {
                    clsColumns_VO[] l_objColsCfg = {   new clsColumns_VO("姓名", "inhabitantname_vchr", HorizontalAlignment.Left, 110),  
                                                      new clsColumns_VO("居民编号", "inhabitantcode_chr", HorizontalAlignment.Left, 130)   };
                    m_txtInhabitantCode.m_mthInitListView(l_objColsCfg);
                }
            }
            if (m_txtTempListView.SelectedItem != null)
            {
                m_mthSetPostCodeAddress(m_txtTempListView.SelectedItem.Row);
            }
            
            // With no current resident, the mode becomes 2, so the next level selection resets it
            // to 0 and clears the form.
            if (m_objCurrentInhabitant == null)
                m_intAddFamilyORMember = 2;
        }

        /// <summary>
        /// 查询所属社区
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtListBelongToCS_GetListDataSource()
        {
            // With level 0 there is no list. Any other level gets the whole table rather than its
            // DefaultView, so the RowFilter set for the level boxes does not narrow this list.
            if (m_objController.m_intCurrentCSLevel == 0) return null;
            else if (m_objController.m_intCurrentCSLevel == 1) return m_objController.m_dtCurrentCS;
            else
            {
                return m_objController.m_dtCurrentCS;
            }
        }

        /// <summary>
        /// 家庭户主改变
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void m_txtListFamilyCode_ItemSelectedOK(object s, EventArgs e)
        {
            // Does nothing when no householder is selected. Otherwise it clears the form, shows
            // the householder's name, and loads that person's basic info with the second argument
            // true.
            if (m_txtListFamilyCode.SelectedItem != null)
            {
                m_mthClear();
                m_txtHousehold.Text = m_txtListFamilyCode.SelectedItem["inhabitantname_vchr"].ToString();
                m_objController.m_mthGetMemberBseInfo(m_txtListFamilyCode.SelectedItem["inhabitantcode_chr"].ToString(), true);
            }
        }
        /// <summary>
        /// 家庭户主编码下拉列表数据源
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtListFamilyCode_GetListDataSource()
        {
            // Asks the controller for the household list on every request and returns the table
            // only when the call reports a positive result; otherwise the list gets null.
            if (m_objController.m_lngGetMinFamilyInfo() > 0)
                return m_objController.m_dtMinFamilyInfo;
            else
                return null;
        }
        /// <summary>
        /// The arrays are ordered from the deepest level to the top. For codes [c3, c2, c1],
        /// m_txtBelongToCS gets c1, level box 0 gets c2, level box 1 gets c3, and m_strChooseCS
        /// ends as c3. Null arrays or arrays of different lengths take the else branch instead.
        /// </summary>
        internal void m_mthSetCS(string[] p_strCSCodeArr, string[] p_strCSNameArr)
        {
            if (p_strCSCodeArr != null && p_strCSNameArr != null && p_strCSCodeArr.Length == p_strCSNameArr.Length)//不为空  长度一样
            {
                // Empty arrays of equal length return here without changing anything and without
                // reaching the else branch.
                if (p_strCSCodeArr.Length == 0) return;
                this.m_txtBelongToCS.Text = p_strCSNameArr[p_strCSNameArr.Length - 1];
                m_txtBelongToCS.Value = p_strCSCodeArr[p_strCSCodeArr.Length - 1];
                m_objController.m_strChooseCS = m_txtBelongToCS.Value;
                // When the arrays are longer than the number of level boxes, only a warning with
                // both counts is shown; the top box has already been set, and the level boxes are
                // left as they were.
                if (m_txtListAdd.Length < p_strCSCodeArr.Length)
                {
                    System.Windows.Forms.MessageBox.Show("您选择的居民不属于当前社区，请设置社区字典。\n 当前字典设置为" + System.Convert.ToInt32(m_txtListAdd.Length).ToString() + "级 小于 您选择的居民所在社区为" + System.Convert.ToInt32(p_strCSCodeArr.Length).ToString() + "级",
                        "社区管理", System.Windows.Forms.MessageBoxButtons.OK);
                }
                else
                {
                    int i_Index = 0;
                    for (int i = p_strCSCodeArr.Length - 2; i >= 0; i--)
                    {
                        m_txtListAdd[i_Index].Text = p_strCSNameArr[i];
                        m_txtListAdd[i_Index].Value = p_strCSCodeArr[i];
                        m_objController.m_strChooseCS = m_txtListAdd[i_Index].Value;
                        m_txtListAdd[i_Index].Visible = true;
                        i_Index++;
                    }
                }
            }
            else
            {
                // Rebuilds the chosen community from the current boxes instead: the deepest
                // visible box that has a value wins, and it then drives the householder reset and
                // the postcode and address.
                if (!string.IsNullOrEmpty(m_txtBelongToCS.Value))
                {
                    txtListView l_txtLastCS = m_txtBelongToCS;
                    m_objController.m_strChooseCS = m_txtBelongToCS.Value;
                    for (int i = 0; i < m_txtListAdd.Length; i++)
                    {
                        if (m_txtListAdd[i].Visible && !string.IsNullOrEmpty(m_txtListAdd[i].Value))
                        {
                            m_objController.m_strChooseCS = m_txtListAdd[i].Value;
                            l_txtLastCS = m_txtListAdd[i];
                        }
                    }
                    this.m_mthSetReHouseholder();
                    if (l_txtLastCS != null)
                    {
                        m_mthSetPostCodeAddress(l_txtLastCS);
                    }
                }
            }
        }
    }
}
