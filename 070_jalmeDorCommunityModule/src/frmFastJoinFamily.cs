/*
 * Runs the dialog that attaches one inhabitant to a family. The inhabitant can join an existing
 * family picked from a grid, or can start a new family in which they are the householder.
 * Community pickers narrow the grid level by level. The first picker is the designer's box,
 * followed by a row of boxes built at runtime, one per level of the current community. Each choice
 * filters the controller's community table and reloads the family list. The dictionary pickers are
 * filled from the controller's dictionary table by filtering on its dictkind_chr column. On save,
 * the form sends either a family-change record or a new family record to the controller and writes
 * the resulting family code back onto the inhabitant object it was given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ehr.Control;

namespace jalmeDor.CommunityModule
{
    public partial class frmFastJoinFamily : frmMDI_Child_Base
    {
        /// <summary>
        /// Holds the community table, the dictionary table and the chosen community code that the
        /// pickers and the save path share.
        /// </summary>
        private clsCtl_FastJoinFamily m_objController;
        /// <summary>
        /// The inhabitant being placed; a successful save writes the new family code into its
        /// m_strFAMILYCODE_CHR.
        /// </summary>
        internal clsInhabitantRecord_VO m_objCurrentInhabitant;
        /// <summary>
        /// Set only by the two-argument constructor; it makes Load list only the families that
        /// share m_strHomeAddress.
        /// </summary>
        internal bool m_blnAutoAdd = false;
        internal string m_strHomeAddress;
        /// <summary>
        /// The table bound to the grid. Load, a community choice and each search replace it.
        /// </summary>
        internal DataTable m_dtFamily = new DataTable();
        /// <summary>
        /// One community box for each level of the current community, created in m_mthInitCurrentCS
        /// and placed on panel5; it stays null if the current community cannot be read.
        /// </summary>
        private txtListView[] m_txtListAdd;

        public frmFastJoinFamily(clsInhabitantRecord_VO p_objCurrentInhabitant)
        {
            // Controls must exist before the community boxes and pickers below are configured.
            InitializeComponent();
            m_objCurrentInhabitant = p_objCurrentInhabitant;

            // Keeps the grid to the designer's five columns, which are matched to table fields by
            // DataPropertyName.
            this.m_dgvFamilyList.AutoGenerateColumns = false;

            this.m_objController = new clsCtl_FastJoinFamily();
            m_mthInitCurrentCS();

            //获取所有的系统字典
            m_objController.m_mthGetCSDictSet();

            //初始化下拉菜单
            this.m_mthInitOtherTxtListView();

            // Setting the index raises SelectedIndexChanged, which moves the focus to the search
            // box.
            this.m_cboFindType.SelectedIndex = 0;

            // Overrides the designer's Top dock so the grid fills panel2 while the "select" mode
            // is active.
            this.m_dgvFamilyList.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Same set-up as the one-argument constructor, plus an address that limits the initial
        /// list to families living at that address.
        /// </summary>
        public frmFastJoinFamily(clsInhabitantRecord_VO p_objCurrentInhabitant, string p_strHomeAddress)
        {
            InitializeComponent();
            m_objCurrentInhabitant = p_objCurrentInhabitant;

            this.m_dgvFamilyList.AutoGenerateColumns = false;

            this.m_objController = new clsCtl_FastJoinFamily();
            m_mthInitCurrentCS();

            //获取所有的系统字典
            m_objController.m_mthGetCSDictSet();

            //初始化下拉菜单
            this.m_mthInitOtherTxtListView();

            this.m_cboFindType.SelectedIndex = 0;

            this.m_dgvFamilyList.Dock = DockStyle.Fill;
            this.m_blnAutoAdd = true;
            this.m_strHomeAddress = p_strHomeAddress;
        }

        #region "系统初始化"
        public override void CreateController()
        {
            // Replaces m_objController with a new instance and links it to this form before the
            // base set-up runs.
            m_objController = new clsCtl_FastJoinFamily();

            m_objController.Set_GUI_Apperance(this);

            base.CreateController();
        }
        #endregion "系统初始化"

        #region "窗体方法"
        private void frmFamilyInfo_Load(object sender, EventArgs e)
        {
            // Shows the inhabitant's community path in the read-only community box before the grid
            // is filled.
            m_mthGetAndSetCS(m_objCurrentInhabitant.m_strCOMMUNITYCODE_CHR);
            if (this.m_blnAutoAdd)
            {
                // Address mode: lists the families in the inhabitant's community whose home
                // address equals m_strHomeAddress.
                clsDcl_InhabitantHealthRecord m_objInhabitant = new clsDcl_InhabitantHealthRecord();
                m_objInhabitant.m_lngGetSameHomeAddressFamilyRecord(m_objCurrentInhabitant.m_strCOMMUNITYCODE_CHR, m_strHomeAddress, out m_dtFamily);
                m_dgvFamilyList.DataSource = m_dtFamily;
            }
            else
            {
                // Default mode: lists every family in the inhabitant's community.
                m_objController.m_lngGetFamilyInfoByCS(m_objCurrentInhabitant.m_strCOMMUNITYCODE_CHR, out m_dtFamily);
                this.m_dgvFamilyList.DataSource = m_dtFamily;
            }
            
        }
        private void m_dgvFamilyList_SelectionChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region "txtListView"
        /// <summary>
        /// 初始化当前社区
        /// </summary>
        /// 
        private void m_mthInitCurrentCS()
        {
            // A result of zero or less shows the error and returns before m_txtListAdd is created,
            // so later community choices load families directly.
            if (this.m_objController.m_lngGetCurrentCS() <= 0)
            {
                MessageBox.Show("获取当前社区失败，请设置当前社区", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            clsColumns_VO[] p_objTxtListColumns = new clsColumns_VO[] {
                      new clsColumns_VO("社区","communityname_vchr", HorizontalAlignment.Left, 130)
                      ,new clsColumns_VO("编号","communitycode_chr", HorizontalAlignment.Left, 110)
                    };

            this.m_txtListBelongToCS.m_mthInitListView(p_objTxtListColumns);


            // The array length is the current community's level, so with level 0 no extra boxes
            // are made.
            this.m_txtListAdd = new txtListView[this.m_objController.m_intCurrentCSLevel];
            //动态添加社区框
            Size p_size;
            // Up to six levels each box is 120 wide; beyond that the 600-pixel row is shared with
            // integer division, for example level 8 gives 600 / 8 - 15 = 60.
            if (this.m_objController.m_intCurrentCSLevel <= 6)
            {
                p_size = new Size(120, 23);
            }
            else
            {
                p_size = new Size(600 / this.m_objController.m_intCurrentCSLevel - 15, 23);
            }
            for (int i = 0; i < this.m_txtListAdd.Length; i++)
            {
                this.m_txtListAdd[i] = new txtListView(this.components);
                this.m_txtListAdd[i].BorderStyle = BorderStyle.FixedSingle;
                this.m_txtListAdd[i].findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.FindByChineseSpell;
                // Boxes start at x = 275 and step by width plus a 15-pixel gap, so with width 120
                // they sit at 275, 410 and 545.
                this.m_txtListAdd[i].Location = new Point(260 + i * p_size.Width + 15 * (i + 1), 13);
                this.m_txtListAdd[i].m_blnFocuseShow = true;
                this.m_txtListAdd[i].m_blnPagination = false;
                this.m_txtListAdd[i].m_dtbDataSourse = null;
                this.m_txtListAdd[i].m_intDelayTime = 100;
                this.m_txtListAdd[i].m_intPageRows = 10;
                this.m_txtListAdd[i].m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
                this.m_txtListAdd[i].m_listViewSize = new Point(260, 97);
                this.m_txtListAdd[i].m_strFieldsArr = new string[] { "communityname_vchr" };
                this.m_txtListAdd[i].m_strSaveField = "communitycode_chr";
                this.m_txtListAdd[i].m_strShowField = "communityname_vchr";
                this.m_txtListAdd[i].m_strSQL = null;
                this.m_txtListAdd[i].Size = p_size;
                this.m_txtListAdd[i].TabIndex = 26;
                // The index is appended to the name, and m_txtListAdd_ItemSelectedOk reads it back
                // to find the next level.
                this.m_txtListAdd[i].Name = "m_txtListAdd" + i.ToString();
                this.m_txtListAdd[i].ReadOnly = true;
                this.m_txtListAdd[i].BackColor = System.Drawing.Color.White;
                // Boxes stay hidden until the level above them has a choice with children.
                this.m_txtListAdd[i].Visible = false;
                this.m_txtListAdd[i].GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(m_txtListAdd_GetListDataSource);
                this.m_txtListAdd[i].ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(m_txtListAdd_ItemSelectedOk);
                this.panel5.Controls.Add(this.m_txtListAdd[i]);
            }
        }
        private DataTable m_txtListAdd_GetListDataSource()
        {
            // Sets the filter on the shared default view of the community table, and the filter
            // stays there until the next caller replaces it. ToTable returns only the children of
            // the last chosen community.
            this.m_objController.m_dtCurrentCS.DefaultView.RowFilter = "parentcommunity_chr = '" + this.m_objController.m_strChooseCS + "'";
            return this.m_objController.m_dtCurrentCS.DefaultView.ToTable();
        }
        private void m_txtListAdd_ItemSelectedOk(object s, EventArgs e)
        {
            // The chosen code becomes the parent for the next box's list and the community used to
            // load families.
            this.m_objController.m_strChooseCS = (s as jalmeDor.Ehr.Control.txtListView).Value;

            int tmpindex = 0;
            // "m_txtListAdd" is 12 characters long, so Substring(12) yields the index; for
            // "m_txtListAdd2" this gives 2 + 1 = 3.
            tmpindex = int.Parse((s as jalmeDor.Ehr.Control.txtListView).Name.Substring(12)) + 1;

            // Clears and hides every deeper box so that no stale choice from an earlier branch
            // remains.
            for (; tmpindex < this.m_txtListAdd.Length; tmpindex++)
            {
                this.m_txtListAdd[tmpindex].Text = "";
                this.m_txtListAdd[tmpindex].Value = "";
                this.m_txtListAdd[tmpindex].Visible = false;
            }

            tmpindex = int.Parse((s as jalmeDor.Ehr.Control.txtListView).Name.Substring(12)) + 1;

            if (tmpindex < this.m_txtListAdd.Length)
            {
                // On first use, this builds the list view with a single name column; afterwards it
                // refills the list directly from the children of the new choice.
                if (this.m_txtListAdd[tmpindex].m_listView == null)
                {
                    clsColumns_VO[] p_objTxtListColumns = new clsColumns_VO[] {
                      new clsColumns_VO("社区","communityname_vchr", HorizontalAlignment.Left, 112)
                    };
                    this.m_txtListAdd[tmpindex].m_mthInitListView(p_objTxtListColumns);
                }
                else
                {
                    this.m_txtListAdd[tmpindex].m_dtbDataSourse = this.m_txtListAdd_GetListDataSource();
                    this.m_txtListAdd[tmpindex].m_mthFillData();
                }

                // A visible next box means there is a deeper level to pick. With no children, the
                // chosen community is treated as final and its families are loaded.
                if ((this.m_txtListAdd[tmpindex].m_dtvDataSouse != null)
                    && (this.m_txtListAdd[tmpindex].m_dtvDataSouse.Count > 0))
                {
                    this.m_txtListAdd[tmpindex].Visible = true;
                }
                else
                {
                    this.m_txtListAdd[tmpindex].Visible = false;
                    this.m_mthTxtLisFamilyCodeInit();
                }
            }
            else
            {
                // The last box has no next level, so the choice is final.
                this.m_mthTxtLisFamilyCodeInit();
            }
        }
        private void m_txtListBelongToCS_ItemSelectedOK(object s, EventArgs e)
        {
            jalmeDor.Ehr.Control.txtListView p_ctlSelect = s as jalmeDor.Ehr.Control.txtListView;
            this.m_objController.m_strChooseCS = p_ctlSelect.Value;
            // Without runtime boxes, the choice in the main box is final and only the families are
            // reloaded.
            if ((this.m_txtListAdd != null) && (this.m_txtListAdd.Length != 0))
            {
                for (int i = 0; i < this.m_txtListAdd.Length; i++)
                {
                    // A new top-level choice clears every runtime box, because their lists
                    // depended on the old choice.
                    this.m_txtListAdd[i].Text = "";
                    this.m_txtListAdd[i].Value = "";
                    this.m_txtListAdd[i].Visible = false;
                }

                if (this.m_txtListAdd[0].m_listView == null)
                {
                    clsColumns_VO[] p_objTxtListColumns = new clsColumns_VO[] {
                      new clsColumns_VO("社区","communityname_vchr", HorizontalAlignment.Left, 130)
                      ,new clsColumns_VO("编号","communitycode_chr", HorizontalAlignment.Left, 110)
                    };
                    this.m_txtListAdd[0].m_mthInitListView(p_objTxtListColumns);
                }
                else
                {
                    this.m_txtListAdd[0].m_dtbDataSourse = this.m_txtListAdd_GetListDataSource();
                    this.m_txtListAdd[0].m_mthFillData();
                }
                if ((this.m_txtListAdd[0].m_dtvDataSouse != null)
                    && (this.m_txtListAdd[0].m_dtvDataSouse.Count > 0))
                {
                    this.m_txtListAdd[0].Visible = true;
                    // Puts the first runtime box right after the main box in tab order and moves
                    // the focus to it.
                    this.m_txtListAdd[0].TabIndex = this.m_txtListBelongToCS.TabIndex + 1;
                    this.m_txtListAdd[0].Focus();
                }
                else
                {
                    this.m_txtListAdd[0].Visible = false;
                    this.m_mthTxtLisFamilyCodeInit();
                }
            }
            else
            {
                this.m_mthTxtLisFamilyCodeInit();
            }
        }
        private void m_mthTxtLisFamilyCodeInit()
        {
            // Loads the families of the last chosen community and replaces both m_dtFamily and the
            // grid's data, which also drops any search filter.
            this.m_objController.m_lngGetFamilyInfoByCS(this.m_objController.m_strChooseCS, out this.m_dtFamily);
            this.m_dgvFamilyList.DataSource = this.m_dtFamily;
        }
        private DataTable m_txtListBelongToCS_GetListDataSource()
        {
            // Level 0 offers nothing, level 1 offers the whole community table, and deeper levels
            // offer only the direct children of the current community.
            if (this.m_objController.m_intCurrentCSLevel == 0)
                return null;
            else if (this.m_objController.m_intCurrentCSLevel == 1)
                return this.m_objController.m_dtCurrentCS;
            else
            {
                this.m_objController.m_dtCurrentCS.DefaultView.RowFilter = "parentcommunity_chr = '" + this.m_objController.m_strCurrentCSCode + "'";
                return this.m_objController.m_dtCurrentCS.DefaultView.ToTable();
            }
        }
        #endregion

        #region "其他"
        private void m_rdbNew_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons call this handler, so it runs twice per switch; because it reads
            // only m_rdbNew.Checked, both calls reach the same state.
            if (this.m_rdbNew.Checked)
            {
                this.m_dgvFamilyList.Visible = false;
                this.m_dgvFamilyList.Dock = DockStyle.None;
                // Swaps the docked Fill role from the grid to the new-family panel.
                this.panel7.Dock = DockStyle.Fill;
                this.panel7.Visible = true;
                this.m_txtHZXM.Text = this.m_objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
                // Joins the inhabitant's address parts from province down to door-plate number
                // with no separator.
                this.m_txtJTDZ.Text = this.m_objCurrentInhabitant.m_strADDRESSPROVINCE_VCHR +
                                      this.m_objCurrentInhabitant.m_strADDRESSCITY_VCHR +
                                      this.m_objCurrentInhabitant.m_strADDRESSCOUNTY_VCHR +
                                      this.m_objCurrentInhabitant.m_strADDRESSVILLAGE_VCHR +
                                      this.m_objCurrentInhabitant.m_strADDRESSHAMLET_VCHR +
                                      this.m_objCurrentInhabitant.m_strADDRESSDOORPLATE_VCHR +
                                      this.m_objCurrentInhabitant.m_strDoorPlateNum_vchr;
                this.m_txtLXDH.Text = this.m_objCurrentInhabitant.m_strPHONENUMBER_VCHR;
                this.m_txtJTLX.Text = string.Empty;
                this.m_txtJTLX.Value = string.Empty;
                this.m_txtZFLX.Text = string.Empty;
                this.m_txtZFLX.Value = string.Empty;
                // The toilet and environment boxes are grid pickers and only their Text is
                // cleared; the save path reads only their Text.
                this.m_txtCSLX.Text = string.Empty;
                this.m_txtRLLX.Text = string.Empty;
                this.m_txtRLLX.Value = string.Empty;
                this.m_txtYSLX.Text = string.Empty;
                this.m_txtYSLX.Value = string.Empty;
                this.m_txtJZHJ.Text = string.Empty;

                // The new-family branch of the save path never reads this box; it only shows that
                // the inhabitant becomes the householder.
                this.m_txtYHZGX.Text = "户主";
                this.m_txtYHZGX.Enabled = false;

                // Searching applies only to the family grid, so the search bar is hidden with it.
                this.m_cboFindType.Visible = false;
                this.m_txtFind.Visible = false;
                this.m_cmdFind.Visible = false;
                this.MaximizeBox = false;
            }
            else
            {
                // Re-enables the relationship box and blanks it, so the user must pick a
                // relationship before the "select" save can succeed.
                this.m_txtYHZGX.Enabled = true;
                this.m_dgvFamilyList.Visible = true;
                this.m_dgvFamilyList.Dock = DockStyle.Fill;
                this.panel7.Visible = false;
                this.panel7.Dock = DockStyle.None;
                this.m_cboFindType.Visible = true;
                this.m_txtFind.Visible = true;
                this.m_cmdFind.Visible = true;
                this.m_txtYHZGX.Text = string.Empty;
                this.MaximizeBox = true;
            }
        }
        /// <summary>
        /// 初始化其他Listview
        /// </summary>
        private void m_mthInitOtherTxtListView()
        {
            clsColumns_VO[] p_objTxtListColumns = new clsColumns_VO[] {
                      new clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60)
                      ,new clsColumns_VO("类型","dictname_vchr", HorizontalAlignment.Left, 100)
                    };
            // The four type pickers and the relationship picker get their columns here; their rows
            // come later through their GetListDataSource handlers.
            this.m_txtJTLX.m_mthInitListView(p_objTxtListColumns);

            p_objTxtListColumns = new clsColumns_VO[] {
                      new clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60)
                      ,new clsColumns_VO("类型","dictname_vchr", HorizontalAlignment.Left, 100)
                    };
            this.m_txtZFLX.m_mthInitListView(p_objTxtListColumns);

            p_objTxtListColumns = new clsColumns_VO[] {
                      new clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60)
                      ,new clsColumns_VO("类型","dictname_vchr", HorizontalAlignment.Left, 100)
                    };
            this.m_txtRLLX.m_mthInitListView(p_objTxtListColumns);

            p_objTxtListColumns = new clsColumns_VO[] {
                      new clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60)
                      ,new clsColumns_VO("类型","dictname_vchr", HorizontalAlignment.Left, 100)
                    };
            this.m_txtYSLX.m_mthInitListView(p_objTxtListColumns);

            p_objTxtListColumns = new clsColumns_VO[] {
                      new clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60)
                      ,new clsColumns_VO("与户主关系","dictname_vchr", HorizontalAlignment.Left, 120)
                    };
            this.m_txtYHZGX.m_mthInitListView(p_objTxtListColumns);

            // Environment rows are fetched once, here, so the dictionary table must already be
            // loaded.
            this.m_txtJZHJ.m_mthDataGridViewInit(new string[] { "环境", "编码" }, new int[] { 140, 90 }, m_txtJZHJ_GetListDataSource());
            this.m_txtJZHJ.m_mthDataGridViewDataBind(new string[] { "dictname_vchr", "dictdefinecode_vchr" });
            // Overrides the designer's value of 1 with 0, the dictname_vchr column in the binding
            // order just set.
            this.m_txtJZHJ.m_intPopertyColumnIndex = 0;

            this.m_txtCSLX.m_mthDataGridViewInit(new string[] { "厕所类型", "编码" }, new int[] { 100, 80 }, m_txtCSLX_GetListDataSource());
            this.m_txtCSLX.m_mthDataGridViewDataBind(new string[] { "dictname_vchr", "dictdefinecode_vchr" });
            this.m_txtCSLX.m_intPopertyColumnIndex = 0;
        }


        #region txtListView 数据源
        private DataTable m_txtJTLX_GetListDataSource()
        {
            if (this.m_objController.m_dtDictSet == null)
                return null;
            else
            {
                // Rows of dictionary kind 5 feed the family-type picker. Every dictionary source
                // sets the filter on the same shared default view, and ToTable returns a separate
                // copy.
                this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 5";
                return this.m_objController.m_dtDictSet.DefaultView.ToTable();
            }
        }
        private DataTable m_txtZFLX_GetListDataSource()
        {
            if (this.m_objController.m_dtDictSet == null)
                return null;
            else
            {
                // Kind 6 feeds the housing-type picker.
                this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 6";
                return this.m_objController.m_dtDictSet.DefaultView.ToTable();
            }
        }
        private DataTable m_txtRLLX_GetListDataSource()
        {
            if (this.m_objController.m_dtDictSet == null)
                return null;
            else
            {
                // Kind 9 feeds the fuel-type picker.
                this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 9";
                return this.m_objController.m_dtDictSet.DefaultView.ToTable();
            }
        }
        private DataTable m_txtYSLX_GetListDataSource()
        {
            if (this.m_objController.m_dtDictSet == null)
                return null;
            else
            {
                // Kind 7 feeds the drinking-water picker.
                this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 7";
                return this.m_objController.m_dtDictSet.DefaultView.ToTable();
            }
        }
        #endregion
        #endregion "其他"

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            // Close ends the form without a Yes result.
            this.Close();
        }

        #region txtListView 数据源
        private DataTable m_txtYHZGX_GetListDataSource()
        {
            if (this.m_objController.m_dtDictSet == null)
                return null;
            else
            {
                // Kind 13 feeds the relationship-to-householder picker.
                this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 13";
                return this.m_objController.m_dtDictSet.DefaultView.ToTable();
            }
        }
        #endregion

        #region txtDataGridView 数据源
        private DataTable m_txtJZHJ_GetListDataSource()
        {
            if (this.m_objController.m_dtDictSet == null)
                return null;
            else
            {
                // Kind 4 feeds the living-environment grid, and it is read only once at
                // initialisation.
                this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 4";
                return this.m_objController.m_dtDictSet.DefaultView.ToTable();
            }
        }
        private DataTable m_txtCSLX_GetListDataSource()
        {
            if (this.m_objController.m_dtDictSet == null)
                return null;
            else
            {
                // Kind 10 feeds the toilet-type grid, and it is read only once at initialisation.
                this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 10";
                return this.m_objController.m_dtDictSet.DefaultView.ToTable();
            }
        }
        #endregion

        private void m_txtEnter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Turns Enter into Tab so that data entry moves through the controls in tab order.
                SendKeys.Send("{TAB}");
            }
        }
        private void m_cboFindType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the search field sends the user straight back to the keyword box with its
            // text selected.
            m_txtFind.Focus();
            m_txtFind.SelectAll();
        }

        private void m_txtFind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the same search as the button; the handler does not read its
                // arguments.
                this.m_cmdFind_Click(null, null);
            }
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // The "select" path requires a chosen row and a relationship other than householder
            // before it builds the change record.
            if (m_rdbSelect.Checked)
            {
                if (this.m_dgvFamilyList.SelectedRows.Count > 0)
                {
                    if (m_txtYHZGX.Text.Trim() != string.Empty)
                    {
                        // The relationship is compared by its displayed text, so only the exact
                        // name "户主" is refused.
                        if (this.m_txtYHZGX.Text.Trim() == "户主")
                        {
                            MessageBox.Show("不能以户主身份加入家庭。请重新选择与户主关系。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.m_txtYHZGX.Focus();
                        }
                        else
                        {
                            clsFamilyChange_VO p_objRecord = new clsFamilyChange_VO();
                            this.m_mthGetVoFromView(p_objRecord);
                            long p_lngRes = 0;
                            p_lngRes = this.m_objController.m_lngSave(p_objRecord);
                            if (p_lngRes > 0)
                            {
                                // Only after the controller reports success is the inhabitant
                                // given the target family's code.
                                m_objCurrentInhabitant.m_strFAMILYCODE_CHR = p_objRecord.m_strNewFamilyCode_chr;
                                MessageBox.Show("保存成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Setting DialogResult closes a form shown with ShowDialog and
                                // reports Yes to the caller.
                                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                            }
                            else
                                MessageBox.Show("保存失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("请选择与户主关系。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.m_txtYHZGX.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("请先选择要加入的家庭。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                clsFamilyRecord_VO p_objRecord = new clsFamilyRecord_VO();
                // With no community picked, the new family goes into the inhabitant's own
                // community.
                if (string.IsNullOrEmpty(m_objController.m_strChooseCS))
                {
                    m_objController.m_strChooseCS = this.m_objCurrentInhabitant.m_strCOMMUNITYCODE_CHR;
                }
                p_objRecord.m_strcommunityCode_chr = m_objController.m_strChooseCS;
                p_objRecord.m_strInhabitantName = m_objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
                p_objRecord.m_strInhabitantCode_chr = m_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
                p_objRecord.m_strFixPhone_vchr = m_txtLXDH.Text.Trim();

                // The inhabitant's postal code takes priority; otherwise the code is read from the
                // chosen community's row, and only when exactly one row matches.
                if (string.IsNullOrEmpty(m_objCurrentInhabitant.m_strPOSTALCODE_VCHR))
                {
                    this.m_objController.m_dtCurrentCS.DefaultView.RowFilter = "communitycode_chr = '" + p_objRecord.m_strcommunityCode_chr + "'";
                    DataTable p_dtbTemp = m_objController.m_dtCurrentCS.DefaultView.ToTable(); 
                    if (p_dtbTemp != null && p_dtbTemp.Rows.Count == 1)
                    {
                        p_objRecord.m_strPostalCode_chr = p_dtbTemp.Rows[0]["postalcode_chr"].ToString();
                    }
                }
                else
                    p_objRecord.m_strPostalCode_chr = m_objCurrentInhabitant.m_strPOSTALCODE_VCHR;

                p_objRecord.m_strFamilyType = m_txtJTLX.Text.Trim();
                // Each type number comes from the picker's saved dictionary id and is parsed only
                // when the picker shows text; a blank picker stores 0.
                p_objRecord.m_intFamilyType_int = string.IsNullOrEmpty(m_txtJTLX.Text.Trim()) ? 0 : Convert.ToInt32(m_txtJTLX.Value);
                p_objRecord.m_strFamilyHouse = m_txtZFLX.Text.Trim();
                p_objRecord.m_intFamilyHouse_int = string.IsNullOrEmpty(m_txtZFLX.Text.Trim()) ? 0 : Convert.ToInt32(m_txtZFLX.Value);
                // The member counts are free text, at most 2 characters. An empty box stores 0,
                // and any non-digit text is refused before saving.
                int p_intCount;
                // The first count is tested for blank before TryParse, so an empty box passes and
                // a non-empty box must be an integer.
                if ((!string.IsNullOrEmpty(this.m_txtJTRK.Text.Trim()) && !int.TryParse(this.m_txtJTRK.Text.Trim(), out p_intCount))
                    || (!string.IsNullOrEmpty(this.m_txtXZRK.Text.Trim()) && !int.TryParse(this.m_txtXZRK.Text.Trim(), out p_intCount)))
                {
                    MessageBox.Show("人口数必须为整数。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The "家庭人口" box fills m_intMemberCount2_int and the "现住人口" box fills
                // m_intMemberCount_int.
                p_objRecord.m_intMemberCount2_int = string.IsNullOrEmpty(this.m_txtJTRK.Text.Trim()) ? 0 : Convert.ToInt32(this.m_txtJTRK.Text.Trim());
                p_objRecord.m_intMemberCount_int = string.IsNullOrEmpty(this.m_txtXZRK.Text.Trim()) ? 0 : Convert.ToInt32(this.m_txtXZRK.Text.Trim());
                p_objRecord.m_strHomeAddress_vchr = m_txtJTDZ.Text.Trim();
                p_objRecord.m_strEntironment = m_txtJZHJ.Text;
                p_objRecord.m_strFixPhone_vchr = m_txtLXDH.Text.Trim();
                p_objRecord.m_strElding = m_txtRLLX.Text.Trim();
                p_objRecord.m_intElding_int = string.IsNullOrEmpty(m_txtRLLX.Text.Trim()) ? 0 : Convert.ToInt32(m_txtRLLX.Value);
                // The toilet and environment grids supply only text and have no numeric code.
                p_objRecord.m_strWashroom = m_txtCSLX.Text;
                p_objRecord.m_strDrinking = m_txtYSLX.Text;
                p_objRecord.m_intDrinking_int = string.IsNullOrEmpty(this.m_txtYSLX.Text) ? 0 : Convert.ToInt32(m_txtYSLX.Value);
                // Both flags are set to 1 for every new family.
                p_objRecord.m_intMoveout_int = 1;
                p_objRecord.m_intStatus_int = 1;
                // The creator and the entry person are both the logged-in employee, and the
                // creating organisation comes from the global settings.
                p_objRecord.m_strCreateDoctorName = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                p_objRecord.m_strCreateDoctorId_chr = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                p_objRecord.m_datCreateDate_dat = System.DateTime.Now;
                p_objRecord.m_strCreateOrgan_vchr = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                p_objRecord.m_strEntryPersonID_chr = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID ;
                p_objRecord.m_strEntryPersonName_vchr = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName; 

                string p_strResultFamilyCode_chr, p_strResultForeignKey;
                // The controller returns the new family code; it becomes the inhabitant's family
                // code only when the result is positive.
                long p_lngRes = m_objController.m_lngSaveFamilyRecord(p_objRecord, out p_strResultFamilyCode_chr, out p_strResultForeignKey);
                if (p_lngRes > 0)
                {
                    m_objCurrentInhabitant.m_strFAMILYCODE_CHR = p_strResultFamilyCode_chr;
                    MessageBox.Show("保存成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                }
                else
                    MessageBox.Show("保存失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The caller must make sure a grid row is selected, because both the family code and the
        /// community code are read from the first selected row.
        /// </summary>
        internal void m_mthGetVoFromView(clsFamilyChange_VO p_objRecord)
        {
            p_objRecord.m_intStatus_int = 1;
            p_objRecord.m_strChangeType_vchr = "迁入新家庭";
            p_objRecord.m_strInhabitantCode_chr = m_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            p_objRecord.m_strInhabitantName = m_objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
            // The old family and community come from the inhabitant as passed in, so the record
            // describes the move from its current state.
            p_objRecord.m_strOldFamilyCord_chr = m_objCurrentInhabitant.m_strFAMILYCODE_CHR;
            p_objRecord.m_strNewFamilyCode_chr = m_dgvFamilyList.SelectedRows[0].Cells["code"].Value.ToString();
            p_objRecord.m_strReOldHouseHolder = m_objCurrentInhabitant.m_strREHOUSEHOLDER_VCHR;
            p_objRecord.m_strReNewHouseHolder = m_txtYHZGX.Text;
            p_objRecord.m_dtmChangeDate_dat = System.DateTime.Now;
            p_objRecord.m_strOldCSCode_vchr = m_objCurrentInhabitant.m_strCOMMUNITYCODE_CHR;
            // Reads the hidden cscode column, so a family chosen from another community also moves
            // the inhabitant's community.
            p_objRecord.m_strNewCSCode_vchr = m_dgvFamilyList.SelectedRows[0].Cells["cscode"].Value.ToString();
        }

        private void m_cmdFind_Click(object sender, EventArgs e)
        {
            if (m_txtFind.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入查询关键字。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_txtFind.Focus();
            }
            else
            {
                // The search filters the default view of the table on screen and gives back that
                // same table. Each search replaces the previous filter, so it always searches the
                // whole list last loaded.
                DataTable p_dtFamily = this.m_dtFamily;
                // The index follows the combo's order: householder name, family code, address,
                // phone.
                this.m_dtFamily = this.m_objController.m_mthSelect(this.m_cboFindType.SelectedIndex, this.m_txtFind.Text.Trim(), p_dtFamily);
                this.m_dgvFamilyList.DataSource = this.m_dtFamily;
                if ((this.m_dtFamily != null) && (this.m_dtFamily.Rows.Count > 0))
                {
                    // With one match, Tab moves the focus on from the search box; with several,
                    // the grid takes the focus so the user can choose.
                    if (this.m_dtFamily.Rows.Count == 1)
                        SendKeys.Send("{TAB}");
                    else
                        this.m_dgvFamilyList.Focus();
                }
                else
                {
                    MessageBox.Show("找不到记录。请确认输入的查询字符串是否正确。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_txtFind.Focus();
                    m_txtFind.SelectAll();
                }
            }
        }

        internal void m_mthGetAndSetCS(string p_strCSCode)
        {
            // A blank code leaves the community box unchanged.
            if (string.IsNullOrEmpty(p_strCSCode)) return;

            if (this.m_objController.m_dtCurrentCS == null)
                this.m_objController.m_lngGetCurrentCS();

            string p_strValue = string.Empty;
            DataRow[] p_aryDr;

            List<string> p_lstTmp = new List<string>();
            if (this.m_objController.m_dtCurrentCS != null)
            {
                string p_strTmp = p_strCSCode;
                // Climbs from the given community through parentcommunity_chr and collects names
                // until the parent equals the current community's code, or until a lookup does not
                // find exactly one row.
                do
                {
                    p_aryDr = this.m_objController.m_dtCurrentCS.Select("communitycode_chr = '" + p_strTmp + "'");

                    if ((p_aryDr != null) && (p_aryDr.Length == 1))
                    {
                        p_lstTmp.Add(p_aryDr[0]["communityname_vchr"].ToString());
                        p_strTmp = p_aryDr[0]["parentcommunity_chr"].ToString();
                    }
                    else
                    {
                        break;
                    }
                } while (p_strTmp != this.m_objController.m_strCurrentCSCode);
            }

            // The names are gathered from the bottom up, so they are joined in reverse. If C's
            // parent is B and B's parent is the current community, the list [C, B] produces "B"
            // followed by "C".
            for (int i = p_lstTmp.Count - 1; i >= 0; i--)
                p_strValue += p_lstTmp[i].ToString();

            this.m_txtListBelongToCS.Text = p_strValue;
        }
    }
}
