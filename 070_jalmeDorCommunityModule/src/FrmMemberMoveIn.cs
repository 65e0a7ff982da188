/*
 * A dialog that moves an existing inhabitant into the family passed to the constructor and records
 * the change through the controller. The constructor fills m_objController with the community
 * table, the current community code and level, shows the target community path and family, and
 * builds one extra cascading community picker per level below the second. Picking a community
 * narrows the next picker; when a level has no children, the inhabitant picker is loaded. Choosing
 * an inhabitant, whether from that list, by Enter, or through the query dialog, fills read-only
 * details and stores the record in m_objController.m_objMember. Save checks that member and the
 * chosen relation, builds a clsFamilyChange_VO from them, and closes with DialogResult.Yes when
 * m_lngSave returns a positive value.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ehr.Control;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Nearly all state lives in m_objController: m_dtCurrentCS is the community table,
    /// m_strCurrentCSCode is the root where path walks stop, m_intCurrentCSLevel sizes the pickers,
    /// m_strChooseCS is the latest community picked at any level, and m_objMember is the inhabitant
    /// to move. m_txtListAdd holds the extra pickers and stays null below level 3.
    /// </summary>
    public class frmMemberMoveIn : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 控制类
        /// </summary>
        clsCtl_MemberMoveIn m_objController;

        /// <summary>
        /// 因层级变化控制txtListView的数组
        /// </summary>
        jalmeDor.Ehr.Control.txtListView[] m_txtListAdd;

        /// <summary>
        /// move in cs code
        /// </summary>
        private string m_strMoveInCsCode = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmMemberMoveIn(DataTable p_dtDictSet,
            DataTable p_dtCurrentCS, string p_strCurrentCS,
            int p_intCurrentCSLevel, clsFamilyRecord_VO p_objFamily)
        {
            // This must run first, because every later step writes to controls that this call
            // creates.
            InitializeComponent();

            // The controller is created before the path lookup because m_mthGetAndSetCS reads and
            // may load its community table.
            m_objController = new clsCtl_MemberMoveIn();

            // This runs before the passed table and code are assigned below. If the controller's
            // table is still null at this point, m_lngGetCurrentCS loads it.
            m_mthGetAndSetCS(p_objFamily.m_strcommunityCode_chr);

            m_txtFamilyId.Text = p_objFamily.m_strFamilyCord_chr;
            m_txtHouseHolder.Text = p_objFamily.m_strInhabitantName;

            // If the caller passes no dictionary table, the controller loads one itself; otherwise
            // the caller's table is reused.
            if (p_dtDictSet == null)
            {
                m_objController.m_mthGetCSDictSet();
            }
            else
            {
                m_objController.m_dtDictSet = p_dtDictSet;
            }

            // The level sets how many extra pickers m_mthInitCurrentCS builds and what the top
            // picker lists. The code is where the parent walks stop.
            m_objController.m_intCurrentCSLevel = p_intCurrentCSLevel;
            m_objController.m_strCurrentCSCode = p_strCurrentCS;
            // This replaces any table loaded during the path lookup above. If the caller passed
            // null, m_mthInitCurrentCS loads the table again.
            m_objController.m_dtCurrentCS = p_dtCurrentCS;

            // The family's own community code is kept and later becomes the new community code in
            // the change record.
            m_strMoveInCsCode = p_objFamily.m_strcommunityCode_chr;

            //初始化当前社区控件
            m_mthInitCurrentCS();
            //初始化户主关系控件
            m_mthInitOtherTxtListView();
        }

        /// <summary>
        /// 获取社区名称
        /// </summary>
        /// <param name="p_strCSCode">社区码</param>
        internal void m_mthGetAndSetCS(string p_strCSCode)
        {
            // An empty or null code leaves m_txtCS as the designer left it.
            if (string.IsNullOrEmpty(p_strCSCode)) return;

            if (m_objController.m_dtCurrentCS == null)
                m_objController.m_lngGetCurrentCS();

            string l_strCSName = string.Empty;
            DataRow[] l_drrCS;
            System.Collections.Generic.List<string> l_lstCSName = new System.Collections.Generic.List<string>();

            if (m_objController.m_dtCurrentCS != null)
            {
                // Walks parent links upward from the given code and collects names from the leaf
                // up. The walk stops when a parent equals the current community code or a lookup
                // fails. Example: root A, B under A, C under B, input C: it collects C, moves to
                // B, collects B, reaches A and stops.
                string l_strParentCS = p_strCSCode;
                do
                {
                    l_drrCS = m_objController.m_dtCurrentCS.Select("communitycode_chr = '" + l_strParentCS + "'");
                    // Only an exact single match continues the walk; zero rows or duplicate codes
                    // end it with the names collected so far.
                    if (l_drrCS != null && l_drrCS.Length == 1)
                    {
                        l_lstCSName.Add(l_drrCS[0]["communityname_vchr"].ToString());
                        l_strParentCS = l_drrCS[0]["parentcommunity_chr"].ToString();
                    }
                    else
                    {
                        break;
                    }

                } while (l_strParentCS != m_objController.m_strCurrentCSCode);
            }

            // Names are read in reverse, so the result runs from the top down with no separator.
            // In the A/B/C example the result is B's name followed by C's name; the root's own
            // name is never included.
            for (int k = (l_lstCSName.Count - 1); k >= 0; k--)
                l_strCSName += l_lstCSName[k].ToString();

            m_txtCS.Text = l_strCSName;

        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void frmMemberMoveIn_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 点击txtListBelongToCS按钮获取数据源
        /// </summary>
        private DataTable m_txtListBelongToCS_GetListDataSource()
        {
            // Level 0 gives the top picker no list, level 1 lists the whole table, and any higher
            // level lists only the direct children of the current community.
            if (m_objController.m_intCurrentCSLevel == 0)
            {
                return null;
            }
            else if (m_objController.m_intCurrentCSLevel == 1)
            {// 如果当前社区级别是居委会
                return m_objController.m_dtCurrentCS;
            }
            else
            {
                // The filter is set on the shared table's DefaultView and stays there until
                // another method replaces it. ToTable returns a new table that holds only the
                // matching rows.
                m_objController.m_dtCurrentCS.DefaultView.RowFilter = "parentcommunity_chr = '" + m_objController.m_strCurrentCSCode + "'";
                return m_objController.m_dtCurrentCS.DefaultView.ToTable();
            }
        }

        /// <summary>
        /// 选中社区
        /// </summary>
        private void m_txtListBelongToCS_ItemSelectedOK(Object s, EventArgs e)
        {
            // Only the on-screen details are cleared. The controller's m_objMember keeps its value
            // until a new inhabitant is chosen.
            m_mthClear();
            jalmeDor.Ehr.Control.txtListView l_txtListBelongToCS = s as jalmeDor.Ehr.Control.txtListView;

            // Value holds the communitycode_chr column, the picker's save field.
            // m_txtListAdd_GetListDataSource filters children by this code.
            m_objController.m_strChooseCS = l_txtListBelongToCS.Value;

            // A new top-level choice makes deeper choices stale. Every extra picker is emptied,
            // hidden and disabled before the first one is refilled.
            if (m_txtListAdd != null && m_txtListAdd.Length != 0)
            {
                for (int i = 0; i < m_txtListAdd.Length; i++)
                {
                    m_txtListAdd[i].Text = "";
                    m_txtListAdd[i].Value = "";
                    m_txtListAdd[i].Visible = false;
                    m_txtListAdd[i].Enabled = false;
                }

                // On first use the list view is only created with its columns. Later selections
                // refill it with the children of the chosen community.
                if (m_txtListAdd[0].m_listView == null)
                {
                    clsColumns_VO[] l_arrColumns_VOs = { 
                                                       new clsColumns_VO("社区", "communityname_vchr", HorizontalAlignment.Left, 130), 
                                                       new clsColumns_VO("编号", "communitycode_chr", HorizontalAlignment.Left, 110) };
                    m_txtListAdd[0].m_mthInitListView(l_arrColumns_VOs);
                }
                else
                {
                    m_txtListAdd[0].m_dtbDataSourse = m_txtListAdd_GetListDataSource();
                    m_txtListAdd[0].m_mthFillData();
                }

                // If the chosen community has children, the next picker is shown and focused.
                // Otherwise this is the deepest level and the inhabitant list is prepared.
                if (m_txtListAdd[0].m_dtvDataSouse != null && m_txtListAdd[0].m_dtvDataSouse.Count > 0)
                {
                    m_txtListAdd[0].Enabled = true;
                    m_txtListAdd[0].Visible = true;
                    m_txtListAdd[0].Focus();
                }
                else
                {
                    m_txtListAdd[0].Visible = false;

                    if (m_txtMemberCode.m_listView == null)
                    {
                        clsColumns_VO[] l_arrColumns_VOs = { new clsColumns_VO("姓名", "inhabitantname_vchr", HorizontalAlignment.Left, 110), 
                                                             new clsColumns_VO("居民编号", "inhabitantcode_chr", HorizontalAlignment.Left, 130) };
                        m_txtMemberCode.m_mthInitListView(l_arrColumns_VOs);
                    }
                    else
                    {
                        m_txtMemberCode.m_dtbDataSourse = m_txtMemberCode_GetListDataSource();
                        m_txtMemberCode.m_mthFillData();
                    }
                }
            }
            else
            {
                // When there are no extra pickers, which happens below level 3, a top-level choice
                // goes straight to the inhabitant list.
                if (m_txtMemberCode.m_listView == null)
                {
                    clsColumns_VO[] l_arrColumns_VOs = { new clsColumns_VO("姓名", "inhabitantname_vchr", HorizontalAlignment.Left, 110), 
                                                             new clsColumns_VO("居民编号", "inhabitantcode_chr", HorizontalAlignment.Left, 130) };
                    m_txtMemberCode.m_mthInitListView(l_arrColumns_VOs);
                }
                else
                {
                    m_txtMemberCode.m_dtbDataSourse = m_txtMemberCode_GetListDataSource();
                    m_txtMemberCode.m_mthFillData();
                }

                m_txtMemberCode.Focus();
            }

        }

        /// <summary>
        /// 清空数据
        /// </summary>
        private void m_mthClear()
        {
            // Only the member's Value is cleared, not its Text. The target family fields and the
            // community path at the top are left as they are.
            m_txtMemberCode.Value = string.Empty;
            m_txtInhabitantName.Text = string.Empty;
            m_txtIDCard.Text = string.Empty;
            m_txtInpatientCard.Text = string.Empty;
            m_txtSex.Text = string.Empty;
            m_txtBirthDate.Text = string.Empty;
            m_txtOccupation.Text = string.Empty;
            m_txtPhoneNumber.Text = string.Empty;

            m_lsvHouseHolderRelation.Text = string.Empty;

            m_txtOldFamilyCode.Text = string.Empty;
            m_txtBelongCS.Text = string.Empty;
            m_txtHouseHoldRelation.Text = string.Empty;
        }

        /// <summary>
        /// 设置控件赋值
        /// </summary>
        private void m_mthSetValue(clsInhabitantRecord_VO p_objVO)
        {
            // Copies the inhabitant record into the read-only detail boxes. The code is written to
            // Text, which is also the picker's display field.
            m_txtMemberCode.Text = p_objVO.m_strINHABITANTCODE_CHR;
            m_txtInhabitantName.Text = p_objVO.m_strINHABITANTNAME_VCHR;
            m_txtIDCard.Text = p_objVO.m_strIDCARD_VCHR;
            m_txtInpatientCard.Text = p_objVO.m_strPATIENTCARDID_CHR;
            m_txtSex.Text = p_objVO.m_strSEX_VCHR;
            // The date is shown in the Chinese year-month-day pattern. For example, 3 Feb 2001
            // becomes 2001年02月03日.
            m_txtBirthDate.Text = p_objVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
            m_txtOccupation.Text = p_objVO.m_strCAREER_VCHR;
            m_txtPhoneNumber.Text = p_objVO.m_strPHONENUMBER_VCHR;

            m_txtOldFamilyCode.Text = p_objVO.m_strFAMILYCODE_CHR;
            m_txtHouseHoldRelation.Text = p_objVO.m_strREHOUSEHOLDER_VCHR;

            DataRow[] l_drrCS = null;
            System.Collections.Generic.List<string> l_lstCSName = new System.Collections.Generic.List<string>();

            // This is the same upward parent walk as in m_mthGetAndSetCS, starting from the
            // member's own community. Its result fills m_txtBelongCS.
            if (m_objController.m_dtCurrentCS != null)
            {
                string l_strParentCS = p_objVO.m_strCOMMUNITYCODE_CHR;
                do
                {
                    l_drrCS = m_objController.m_dtCurrentCS.Select("communitycode_chr = '" + l_strParentCS + "'");
                    if (l_drrCS != null && l_drrCS.Length == 1)
                    {
                        l_lstCSName.Add(l_drrCS[0]["communityname_vchr"].ToString());
                        l_strParentCS = l_drrCS[0]["parentcommunity_chr"].ToString();
                    }
                    else
                    {
                        break;
                    }

                } while (l_strParentCS != m_objController.m_strCurrentCSCode);
            }
            string l_strCSName = string.Empty;
            for (int k = (l_lstCSName.Count - 1); k >= 0; k--)
                l_strCSName += l_lstCSName[k].ToString();

            m_txtBelongCS.Text = l_strCSName;

            // This stores the record that Save and m_mthGetVoFromView read. For the query-dialog
            // path it is the only place the member is set.
            m_objController.m_objMember = p_objVO;

            // Focus moves to the relation picker, which is the next required input.
            m_lsvHouseHolderRelation.Focus();
        }

        #region 下级社区选择事件

        /// <summary>
        /// 点击txtListAdd按钮获取数据源
        /// </summary>
        private DataTable m_txtListAdd_GetListDataSource()
        {
            // This one handler feeds every extra picker. The level it lists depends only on
            // m_strChooseCS at the moment of the call, so the selection handlers set that code
            // before refilling.
            m_objController.m_dtCurrentCS.DefaultView.RowFilter = "parentcommunity_chr = '" + m_objController.m_strChooseCS + "'";
            DataTable l_dtbListAdd = m_objController.m_dtCurrentCS.DefaultView.ToTable();

            return l_dtbListAdd;
        }

        #endregion 下级社区选择事件

        #region 居民卡号

        /// <summary>
        /// 获取数据
        /// </summary>
        private DataTable m_txtMemberCode_GetListDataSource()
        {
            // A positive result means the controller filled m_dtMinInhabitantInfo. Zero or a
            // negative value gives the picker no data.
            if (m_objController.m_lngGetMinInhabitantList() > 0)
                return m_objController.m_dtMinInhabitantInfo;
            else
                return null;
        }

        /// <summary>
        /// 选中时
        /// </summary>
        private void m_txtMemberCode_ItemSelectedOK(Object s, EventArgs e)
        {
            // Nothing happens when the event fires without a selected row.
            if (m_txtMemberCode.SelectedItem != null)
            {
                m_txtInhabitantName.Text = string.Empty;
                m_txtIDCard.Text = string.Empty;
                m_txtInpatientCard.Text = string.Empty;
                m_txtSex.Text = string.Empty;
                m_txtBirthDate.Text = string.Empty;
                m_txtOccupation.Text = string.Empty;
                m_txtPhoneNumber.Text = string.Empty;
                m_lsvHouseHolderRelation.Text = string.Empty;
                m_txtOldFamilyCode.Text = string.Empty;
                m_txtHouseHoldRelation.Text = string.Empty;

                // Because m_objMember is passed as an out argument, the call always overwrites it.
                // A failed lookup therefore leaves whatever the controller assigned, not the
                // earlier member.
                long l_lngRes = m_objController.m_lngGetMinInhabitantInfo(m_txtMemberCode.SelectedItem["inhabitantcode_chr"].ToString(), out m_objController.m_objMember);

                // The details are shown only when the result is positive and a record came back.
                if (l_lngRes > 0 && m_objController.m_objMember != null)
                {
                    m_mthSetValue(m_objController.m_objMember);
                }
                else
                {
                    MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion 居民卡号

        #region 账戸关系编号
        /// <summary>
        /// 初始化户主关系控件
        /// </summary>
        private void m_mthInitOtherTxtListView()
        {
            // The designer sets this picker's save field to dictseqid_chr and its display field to
            // dictname_vchr. Value therefore holds the dictionary id and Text holds the relation
            // name, which Save compares with 户主.
            clsColumns_VO[] l_arrColumns_VOs = { 
                                                   new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left, 60), 
                                                   new clsColumns_VO("与户主关系", "dictname_vchr", HorizontalAlignment.Left, 120) };

            m_lsvHouseHolderRelation.m_mthInitListView(l_arrColumns_VOs);
        }

        /// <summary>
        /// 与户主关系控件获取数据源
        /// </summary>
        private DataTable m_txtListReHousehold_GetListDataSource()
        {
            // The out overload of m_mthGetCSDictSet supplies the relation list each time the
            // picker asks for data.
            DataTable dtbListDatasource = null;
            m_objController.m_mthGetCSDictSet(out dtbListDatasource);
            return dtbListDatasource;
        }
        #endregion

        #region 初始化控件

        /// <summary>
        /// 初始化当前社区控件
        /// </summary>
        private void m_mthInitCurrentCS()
        {
            //获取当前社区以及当前社区的级别
            if (m_objController.m_dtCurrentCS == null)
                if (m_objController.m_lngGetCurrentCS() <= 0)
                {
                    // This is reached only when no table was present and loading returned zero or
                    // less. No pickers are built and m_txtListAdd stays null, which the top
                    // selection handler checks for.
                    MessageBox.Show("获取当前社区失败，请设置当前社区。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

            clsColumns_VO[] l_arrColumns_VOs = { 
                                                   new clsColumns_VO("社区", "communityname_vchr", HorizontalAlignment.Left, 130), 
                                                   new clsColumns_VO("编号", "communitycode_chr", HorizontalAlignment.Left, 110) };

            m_txtListBelongToCS.m_mthInitListView(l_arrColumns_VOs);

            // One extra picker is built for each level beyond the second. For example, level 5
            // gives three pickers, named m_txtListAdd0 to m_txtListAdd2.
            if (m_objController.m_intCurrentCSLevel >= 3)
            {
                //根据当前社区的级别动态初始化社区控件
                m_txtListAdd = new txtListView[m_objController.m_intCurrentCSLevel - 2];

                Size l_sizeCS;
                // Up to level 6, which means four pickers at most, each picker is 100 px wide.
                // Above that, 600 px is shared out with integer division minus 15. Level 10 gives
                // 8 pickers of 600/8-15 = 60 px.
                if (m_objController.m_intCurrentCSLevel <= 6)
                {
                    l_sizeCS = new Size(100, 23);
                }
                else
                {
                    l_sizeCS = new Size(600 / (m_objController.m_intCurrentCSLevel - 2) - 15, 23);
                }

                // The first picker sits 10 px right of the top picker's right edge, on the same
                // row.
                int l_intLeftPosition = 10;

                int l_intRight = m_txtListBelongToCS.Location.X + m_txtListBelongToCS.Width;
                int topTxt = m_txtListBelongToCS.Location.Y;

                Control l_ctlParent = m_txtListBelongToCS.Parent;
                for (int i = 0; i < m_txtListAdd.Length; i++)
                {
                    // The pickers are built with the same container constructor the designer uses
                    // for the fixed pickers.
                    this.m_txtListAdd[i] = new jalmeDor.Ehr.Control.txtListView(this.components);
                    this.m_txtListAdd[i].BorderStyle = BorderStyle.FixedSingle;
                    this.m_txtListAdd[i].findDataMode = ((jalmeDor.Ehr.Control.txtListView.findMode)(jalmeDor.Ehr.Control.txtListView.findMode.LEFT));
                    this.m_txtListAdd[i].Location = new System.Drawing.Point(l_intRight + l_intLeftPosition, topTxt);
                    this.m_txtListAdd[i].m_blnFocuseShow = true;
                    this.m_txtListAdd[i].m_blnPagination = false;
                    this.m_txtListAdd[i].m_dtbDataSourse = null;
                    this.m_txtListAdd[i].m_intDelayTime = 100;
                    this.m_txtListAdd[i].m_intPageRows = 10;
                    this.m_txtListAdd[i].m_ListViewAlign = ((jalmeDor.Ehr.Control.txtListView.ListViewAlign)(jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left));
                    this.m_txtListAdd[i].m_listViewSize = new System.Drawing.Point(260, 97);
                    this.m_txtListAdd[i].m_strFieldsArr = new string[] { "communityname_vchr" };
                    this.m_txtListAdd[i].m_strSaveField = "communitycode_chr";
                    this.m_txtListAdd[i].m_strShowField = "communityname_vchr";
                    this.m_txtListAdd[i].m_strSQL = null;
                    // m_txtListAdd_ItemSelectedOk reads the index back from this name after its
                    // 12-character prefix. Renaming the controls would break that parse.
                    this.m_txtListAdd[i].Name = "m_txtListAdd" + i.ToString();
                    this.m_txtListAdd[i].ReadOnly = false;
                    this.m_txtListAdd[i].Size = l_sizeCS;
                    this.m_txtListAdd[i].TabIndex = 26;
                    this.m_txtListAdd[i].BackColor = Color.White;
                    // Each picker stays hidden until its parent level is chosen and found to have
                    // children.
                    this.m_txtListAdd[i].Visible = false;
                    this.m_txtListAdd[i].m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
                    // All extra pickers share one data source handler and one selection handler.
                    // Their TextChanged handler filters by community name through its default
                    // case.
                    this.m_txtListAdd[i].GetListDataSource += new txtListView.EventExecuteGetDataMethod(this.m_txtListAdd_GetListDataSource);
                    this.m_txtListAdd[i].ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListAdd_ItemSelectedOk);
                    this.m_txtListAdd[i].TextChanged += m_mthTxtListView_TextChanged;
                    // The pickers are added to the top picker's parent so that the computed
                    // coordinates share its origin.
                    l_ctlParent.Controls.Add(this.m_txtListAdd[i]);

                    // Only the width is added, and the 10 px offset is reapplied each time, so the
                    // pickers sit edge to edge. With a right edge of 486 and a width of 100, the
                    // pickers start at 496, 596 and 696.
                    l_intRight += this.m_txtListAdd[i].Width;
                }                
            }
        }

        /// <summary>
        /// 动态社区选中事件
        /// </summary>
        private void m_txtListAdd_ItemSelectedOk(Object s, EventArgs e)
        {
            // This mirrors the top selection handler, but only pickers below the one clicked are
            // reset.
            m_mthClear();
            m_objController.m_strChooseCS = (s as jalmeDor.Ehr.Control.txtListView).Value;

            int n = 0;
            // The index comes from the control name. For example, m_txtListAdd1 yields 1, so
            // resetting starts at index 2.
            n = int.Parse((s as jalmeDor.Ehr.Control.txtListView).Name.Substring(12)) + 1;
            for (; n < m_txtListAdd.Length; n++)
            {
                m_txtListAdd[n].Text = "";
                m_txtListAdd[n].Value = "";
                m_txtListAdd[n].Visible = false;
                m_txtListAdd[n].Enabled = false;
            }

            // The index is computed again because the reset loop moved n past the end.
            n = int.Parse((s as jalmeDor.Ehr.Control.txtListView).Name.Substring(12)) + 1;
            // When a deeper picker exists it is always refilled here, and shown only if the chosen
            // community has children. Unlike the top handler, it does not take focus.
            if (n < m_txtListAdd.Length)
            {
                if (m_txtListAdd[n].m_listView == null)
                {
                    clsColumns_VO[] l_arrColumns_VOs = { 
                                                   new clsColumns_VO("社区", "communityname_vchr", HorizontalAlignment.Left, 130), 
                                                   new clsColumns_VO("编号", "communitycode_chr", HorizontalAlignment.Left, 110) };
                    m_txtListAdd[n].m_mthInitListView(l_arrColumns_VOs);
                }

                m_txtListAdd[n].m_dtbDataSourse = m_txtListAdd_GetListDataSource();
                m_txtListAdd[n].m_mthFillData();

                if (m_txtListAdd[n].m_dtvDataSouse != null && m_txtListAdd[n].m_dtvDataSouse.Count > 0)
                {
                    m_txtListAdd[n].Enabled = true;
                    m_txtListAdd[n].Visible = true;
                }
                else
                {
                    m_txtListAdd[n].Visible = false;

                    if (m_txtMemberCode.m_listView == null)
                    {
                        // These columns put the code first, while the top handler puts the name
                        // first. Whichever handler builds the list view first fixes the order,
                        // because later calls only refill it.
                        clsColumns_VO[] l_arrColumns_VOs = { new clsColumns_VO("居民编号", "inhabitantcode_chr", HorizontalAlignment.Left, 130), 
                                                             new clsColumns_VO("姓名", "inhabitantname_vchr", HorizontalAlignment.Left, 110) };
                        m_txtMemberCode.m_mthInitListView(l_arrColumns_VOs);
                    }
                    else
                    {
                        m_txtMemberCode.m_dtbDataSourse = m_txtMemberCode_GetListDataSource();
                        m_txtMemberCode.m_mthFillData();
                    }
                }
            }
            else
            {
                // Choosing in the last extra picker always leads to the inhabitant list.
                if (m_txtMemberCode.m_listView == null)
                {
                    clsColumns_VO[] l_arrColumns_VOs = { 
                                                             new clsColumns_VO("居民编号", "inhabitantcode_chr", HorizontalAlignment.Left, 130), 
                                                             new clsColumns_VO("姓名", "inhabitantname_vchr", HorizontalAlignment.Left, 110) };
                    m_txtMemberCode.m_mthInitListView(l_arrColumns_VOs);
                }
                else
                {
                    m_txtMemberCode.m_dtbDataSourse = m_txtMemberCode_GetListDataSource();
                    m_txtMemberCode.m_mthFillData();
                }
            }
        }

        /// <summary>
        /// 当访问控件数据改变时，重新设置检索条件2012/4/6
        /// </summary>
        private void m_mthTxtListView_TextChanged(Object sender, EventArgs e)
        {
            // The typed prefix filters the picker's own data source through its DefaultView.
            if (sender is jalmeDor.Ehr.Control.txtListView)
            {
                #region
                jalmeDor.Ehr.Control.txtListView l_txtControl = sender as jalmeDor.Ehr.Control.txtListView;

                DataTable l_dtbDataSource = l_txtControl.m_dtbDataSourse;
                if (l_dtbDataSource != null)
                {
                    // Single quotes are doubled so the text stays inside the filter literal. For
                    // example, O'Neil becomes O''Neil.
                    string l_strMeants = ((Control)l_txtControl).Text.Trim().Replace("'", "''");
                    string l_strFilter = "";

                    // Empty text leaves the previous filter in place rather than clearing it.
                    if (!string.IsNullOrEmpty(l_strMeants))
                    {
                        // The control name selects the columns. Community pickers match on
                        // community name, and the family-code case matches either the family code
                        // or the householder name.
                        switch (l_txtControl.Name)
                        {
                            case "m_txtListBelongToCS":
                                l_strFilter = "communityname_vchr like '" + l_strMeants + "%'";
                                break;
                            case "m_txtListFamilyCode":
                                l_strFilter = "familycord_chr like '" + l_strMeants + "%' or householdername_vchr like '" + l_strMeants + "%'";
                                break;
                            default:
                                l_strFilter = "communityname_vchr like '" + l_strMeants + "%'";
                                break;
                        }

                        l_dtbDataSource.DefaultView.RowFilter = l_strFilter;
                    }
                }
                #endregion
            }
        }

        #endregion 初始化控件

        #region 取消确认按钮
        /// <summary>
        /// 取消按钮
        /// </summary>
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            // Callers see No here. Only Yes means a move-in was saved.
            DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// 确认按钮
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // The checks run in order, and the first failure shows its message and stops the save.
            if (m_objController.m_objMember == null)
            {
                MessageBox.Show("请选择要迁入的家庭成员。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (m_objController.m_objMember.m_strFAMILYCODE_CHR == m_txtFamilyId.Text)
            {
                MessageBox.Show("居民【" + m_objController.m_objMember.m_strINHABITANTNAME_VCHR + "】已属于该家庭。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (string.IsNullOrEmpty(m_lsvHouseHolderRelation.Value))
            {
                MessageBox.Show("请选择与户主关系。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (m_lsvHouseHolderRelation.Text == "户主")
            {
                MessageBox.Show("不能以【户主】身份迁入新成员。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (this.m_txtHouseHoldRelation.Text == "户主")
            {
                MessageBox.Show("不能将身份为【户主】的成员迁入新家庭。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            clsFamilyChange_VO l_objFamilyChange = new clsFamilyChange_VO();
            m_mthGetVoFromView(l_objFamilyChange);

            long l_lngRes = m_objController.m_lngSave(l_objFamilyChange);

            // On a zero or negative result the form stays open and shows no message here.
            if (l_lngRes > 0)
            {
                MessageBox.Show("迁入成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }

        /// <summary>
        /// 从界面获取迁入记录
        /// </summary>
        internal void m_mthGetVoFromView(clsFamilyChange_VO p_objRecord)
        {
            // Requires m_objMember to be non-null, which Save checks first. The status and the
            // change type are fixed for every move-in.
            p_objRecord.m_intStatus_int = 1;

            p_objRecord.m_strChangeType_vchr = "迁入新家庭";
            p_objRecord.m_strInhabitantCode_chr = m_objController.m_objMember.m_strINHABITANTCODE_CHR;
            p_objRecord.m_strInhabitantName = m_objController.m_objMember.m_strINHABITANTNAME_VCHR;

            p_objRecord.m_strOldFamilyCord_chr = m_objController.m_objMember.m_strFAMILYCODE_CHR;
            // The new family code is the one shown in the read-only box filled by the constructor.
            p_objRecord.m_strNewFamilyCode_chr = m_txtFamilyId.Text;

            p_objRecord.m_strReOldHouseHolder = m_objController.m_objMember.m_strREHOUSEHOLDER_VCHR;
            // The relation is stored as its display name, not its dictionary id.
            p_objRecord.m_strReNewHouseHolder = m_lsvHouseHolderRelation.Text;
            // The change date is the local time when the record is built.
            p_objRecord.m_dtmChangeDate_dat = DateTime.Now;

            p_objRecord.m_strOldCSCode_vchr = m_objController.m_objMember.m_strCOMMUNITYCODE_CHR;
            // The new community comes from the target family passed to the constructor, not from
            // any picker selection.
            p_objRecord.m_strNewCSCode_vchr = this.m_strMoveInCsCode;
        }
        #endregion



        #region 快捷键
        /// <summary>
        /// 快捷键
        /// </summary>
        private void m_txtMemberCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter with a non-empty code looks the inhabitant up directly, without using
            // the list.
            if (e.KeyCode == Keys.Enter && this.m_txtMemberCode.Text != string.Empty)
            {
                m_mthClear();

                long l_lngRes = m_objController.m_lngGetMinInhabitantInfo(this.m_txtMemberCode.Text, out m_objController.m_objMember);
                
                // A zero or negative result means the lookup failed. A positive result with no
                // record means the code was not found.
                if (l_lngRes > 0)
                {
                    if (m_objController.m_objMember != null)
                    {
                        m_mthSetValue(m_objController.m_objMember);
                    }
                    else
                        MessageBox.Show("找不到居民信息！请确认输入的居民编号是否正确。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 居民查询
        /// </summary>
        private void m_lblInhabitantCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The query dialog's selected record is used directly, without a controller lookup,
            // and only when the dialog returns Yes.
            frmInhabitantQuery frm = new frmInhabitantQuery();
            if (frm.ShowDialog() == DialogResult.Yes)
            {
                m_mthClear();
                m_mthSetValue(frm.objSelectInhabitantVO);
            }
        }

        /// <summary>
        /// 窗体快捷键
        /// </summary>
        private void frmMemberMoveIn_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so F1 reaches this handler from any control. Null
            // arguments are enough because the called handler uses neither.
            if (e.KeyCode == Keys.F1)
                m_lblInhabitantCode_LinkClicked(null, null);
        }

        #endregion 快捷键

        #region button背景色动态改变

        /// <summary>
        /// These handlers cast the sender to Button, so they can only be attached to buttons.
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// Restores the colours set in the designer once the pointer leaves the button.
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }

        /// <summary>
        /// Sets the pressed-state colour to the same orange used on hover.
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }
        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only during explicit disposal, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The save and display fields set here decide what Value and Text mean on each picker. The
        /// top community picker starts hidden, and the Exit button is set as the form's
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_txtCS = new System.Windows.Forms.TextBox();
            this.m_txtFamilyId = new System.Windows.Forms.TextBox();
            this.m_txtHouseHolder = new System.Windows.Forms.TextBox();
            this.m_txtInhabitantName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtListBelongToCS = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtMemberCode = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.m_lsvHouseHolderRelation = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_txtIDCard = new System.Windows.Forms.TextBox();
            this.m_txtSex = new System.Windows.Forms.TextBox();
            this.m_txtOccupation = new System.Windows.Forms.TextBox();
            this.m_txtInpatientCard = new System.Windows.Forms.TextBox();
            this.m_txtBirthDate = new System.Windows.Forms.TextBox();
            this.m_txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.m_txtOldFamilyCode = new System.Windows.Forms.TextBox();
            this.m_lblInhabitantCode = new System.Windows.Forms.LinkLabel();
            this.m_txtBelongCS = new System.Windows.Forms.TextBox();
            this.m_txtHouseHoldRelation = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_txtCS
            // 
            this.m_txtCS.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtCS.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_txtCS.ForeColor = System.Drawing.Color.Red;
            this.m_txtCS.Location = new System.Drawing.Point(99, 11);
            this.m_txtCS.Name = "m_txtCS";
            this.m_txtCS.ReadOnly = true;
            this.m_txtCS.Size = new System.Drawing.Size(140, 26);
            this.m_txtCS.TabIndex = 0;
            this.m_txtCS.TabStop = false;
            // 
            // m_txtFamilyId
            // 
            this.m_txtFamilyId.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtFamilyId.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_txtFamilyId.ForeColor = System.Drawing.Color.Red;
            this.m_txtFamilyId.Location = new System.Drawing.Point(332, 11);
            this.m_txtFamilyId.Name = "m_txtFamilyId";
            this.m_txtFamilyId.ReadOnly = true;
            this.m_txtFamilyId.Size = new System.Drawing.Size(157, 26);
            this.m_txtFamilyId.TabIndex = 1;
            this.m_txtFamilyId.TabStop = false;
            // 
            // m_txtHouseHolder
            // 
            this.m_txtHouseHolder.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtHouseHolder.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_txtHouseHolder.ForeColor = System.Drawing.Color.Red;
            this.m_txtHouseHolder.Location = new System.Drawing.Point(99, 45);
            this.m_txtHouseHolder.Name = "m_txtHouseHolder";
            this.m_txtHouseHolder.ReadOnly = true;
            this.m_txtHouseHolder.Size = new System.Drawing.Size(140, 26);
            this.m_txtHouseHolder.TabIndex = 2;
            this.m_txtHouseHolder.TabStop = false;
            // 
            // m_txtInhabitantName
            // 
            this.m_txtInhabitantName.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtInhabitantName.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtInhabitantName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtInhabitantName.Location = new System.Drawing.Point(331, 96);
            this.m_txtInhabitantName.Name = "m_txtInhabitantName";
            this.m_txtInhabitantName.ReadOnly = true;
            this.m_txtInhabitantName.Size = new System.Drawing.Size(157, 26);
            this.m_txtInhabitantName.TabIndex = 6;
            this.m_txtInhabitantName.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label4.Location = new System.Drawing.Point(259, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "居民姓名:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label5.Location = new System.Drawing.Point(27, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "户主名称:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label6.Location = new System.Drawing.Point(260, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 20);
            this.label6.TabIndex = 2;
            this.label6.Text = "家庭编号:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label7.Location = new System.Drawing.Point(27, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 20);
            this.label7.TabIndex = 0;
            this.label7.Text = "迁入社区:";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ControlText;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(-1, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(520, 2);
            this.label1.TabIndex = 286;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label2.Location = new System.Drawing.Point(26, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 287;
            this.label2.Text = "所属社区:";
            // 
            // m_txtListBelongToCS
            // 
            this.m_txtListBelongToCS.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtListBelongToCS.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.LEFT;
            this.m_txtListBelongToCS.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtListBelongToCS.Location = new System.Drawing.Point(346, 45);
            this.m_txtListBelongToCS.m_blnFocuseShow = true;
            this.m_txtListBelongToCS.m_blnIsReGetData = false;
            this.m_txtListBelongToCS.m_blnPagination = false;
            this.m_txtListBelongToCS.m_BlnSendTabSelectOK = true;
            this.m_txtListBelongToCS.m_dtbDataSourse = null;
            this.m_txtListBelongToCS.m_intDelayTime = 100;
            this.m_txtListBelongToCS.m_intPageRows = 10;
            this.m_txtListBelongToCS.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtListBelongToCS.m_listViewSize = new System.Drawing.Point(260, 97);
            this.m_txtListBelongToCS.m_strFieldsArr = new string[] { "communityname_vchr" };
            this.m_txtListBelongToCS.m_strSaveField = "communitycode_chr";
            this.m_txtListBelongToCS.m_strShowField = "communityname_vchr";
            this.m_txtListBelongToCS.m_strSQL = null;
            this.m_txtListBelongToCS.Name = "m_txtListBelongToCS";
            this.m_txtListBelongToCS.ReadOnly = true;
            this.m_txtListBelongToCS.Size = new System.Drawing.Size(140, 26);
            this.m_txtListBelongToCS.TabIndex = 3;
            this.m_txtListBelongToCS.Visible = false;
            this.m_txtListBelongToCS.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListBelongToCS_ItemSelectedOK);
            this.m_txtListBelongToCS.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListBelongToCS_GetListDataSource);
            // 
            // m_txtMemberCode
            // 
            this.m_txtMemberCode.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtMemberCode.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.LEFT;
            this.m_txtMemberCode.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtMemberCode.Location = new System.Drawing.Point(98, 96);
            this.m_txtMemberCode.m_blnFocuseShow = true;
            this.m_txtMemberCode.m_blnIsReGetData = false;
            this.m_txtMemberCode.m_blnPagination = false;
            this.m_txtMemberCode.m_BlnSendTabSelectOK = true;
            this.m_txtMemberCode.m_dtbDataSourse = null;
            this.m_txtMemberCode.m_intDelayTime = 100;
            this.m_txtMemberCode.m_intPageRows = 10;
            this.m_txtMemberCode.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtMemberCode.m_listViewSize = new System.Drawing.Point(260, 97);
            this.m_txtMemberCode.m_strFieldsArr = new string[] { "inhabitantcode_chr", "inhabitantname_vchr" };
            this.m_txtMemberCode.m_strSaveField = "inhabitantcode_chr";
            this.m_txtMemberCode.m_strShowField = "inhabitantcode_chr";
            this.m_txtMemberCode.m_strSQL = null;
            this.m_txtMemberCode.Name = "m_txtMemberCode";
            this.m_txtMemberCode.Size = new System.Drawing.Size(140, 26);
            this.m_txtMemberCode.TabIndex = 5;
            this.m_txtMemberCode.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtMemberCode_ItemSelectedOK);
            this.m_txtMemberCode.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtMemberCode_GetListDataSource);
            this.m_txtMemberCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtMemberCode_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label8.Location = new System.Drawing.Point(26, 162);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 20);
            this.label8.TabIndex = 289;
            this.label8.Text = "身份证号:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label9.Location = new System.Drawing.Point(259, 163);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 20);
            this.label9.TabIndex = 289;
            this.label9.Text = "诊疗卡号:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label10.Location = new System.Drawing.Point(26, 194);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 20);
            this.label10.TabIndex = 289;
            this.label10.Text = "性       别:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label11.Location = new System.Drawing.Point(259, 194);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 20);
            this.label11.TabIndex = 289;
            this.label11.Text = "出生日期:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label12.Location = new System.Drawing.Point(26, 226);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 20);
            this.label12.TabIndex = 289;
            this.label12.Text = "职       业:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label13.Location = new System.Drawing.Point(259, 226);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 20);
            this.label13.TabIndex = 289;
            this.label13.Text = "联系电话:";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.SystemColors.ControlText;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.Location = new System.Drawing.Point(-1, 264);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(520, 2);
            this.label14.TabIndex = 286;
            this.label14.Text = "label1";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(25, 288);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(83, 19);
            this.label15.TabIndex = 289;
            this.label15.Text = "与户主关系:";
            // 
            // m_lsvHouseHolderRelation
            // 
            this.m_lsvHouseHolderRelation.BackColor = System.Drawing.SystemColors.Window;
            this.m_lsvHouseHolderRelation.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.LEFT;
            this.m_lsvHouseHolderRelation.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lsvHouseHolderRelation.Location = new System.Drawing.Point(115, 284);
            this.m_lsvHouseHolderRelation.m_blnFocuseShow = true;
            this.m_lsvHouseHolderRelation.m_blnIsReGetData = false;
            this.m_lsvHouseHolderRelation.m_blnPagination = false;
            this.m_lsvHouseHolderRelation.m_BlnSendTabSelectOK = true;
            this.m_lsvHouseHolderRelation.m_dtbDataSourse = null;
            this.m_lsvHouseHolderRelation.m_intDelayTime = 100;
            this.m_lsvHouseHolderRelation.m_intPageRows = 10;
            this.m_lsvHouseHolderRelation.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
            this.m_lsvHouseHolderRelation.m_listViewSize = new System.Drawing.Point(200, 97);
            this.m_lsvHouseHolderRelation.m_strFieldsArr = new string[] { "inhabitantcode_chr", "inhabitantname_vchr" };
            this.m_lsvHouseHolderRelation.m_strSaveField = "dictseqid_chr";
            this.m_lsvHouseHolderRelation.m_strShowField = "dictname_vchr";
            this.m_lsvHouseHolderRelation.m_strSQL = null;
            this.m_lsvHouseHolderRelation.Name = "m_lsvHouseHolderRelation";
            this.m_lsvHouseHolderRelation.Size = new System.Drawing.Size(140, 26);
            this.m_lsvHouseHolderRelation.TabIndex = 15;
            this.m_lsvHouseHolderRelation.TabStop = false;
            this.m_lsvHouseHolderRelation.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListReHousehold_GetListDataSource);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdExit.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdExit.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdExit.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdExit.Location = new System.Drawing.Point(389, 281);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(94, 32);
            this.m_cmdExit.TabIndex = 17;
            this.m_cmdExit.Text = "取消(&E)";
            this.m_cmdExit.UseVisualStyleBackColor = true;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            this.m_cmdExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdExit.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdExit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSave.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdSave.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdSave.Location = new System.Drawing.Point(283, 281);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(94, 32);
            this.m_cmdSave.TabIndex = 16;
            this.m_cmdSave.Text = "迁入(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            this.m_cmdSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSave.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_txtIDCard
            // 
            this.m_txtIDCard.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtIDCard.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtIDCard.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtIDCard.Location = new System.Drawing.Point(98, 160);
            this.m_txtIDCard.Name = "m_txtIDCard";
            this.m_txtIDCard.ReadOnly = true;
            this.m_txtIDCard.Size = new System.Drawing.Size(140, 26);
            this.m_txtIDCard.TabIndex = 9;
            this.m_txtIDCard.TabStop = false;
            // 
            // m_txtSex
            // 
            this.m_txtSex.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtSex.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtSex.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtSex.Location = new System.Drawing.Point(98, 191);
            this.m_txtSex.Name = "m_txtSex";
            this.m_txtSex.ReadOnly = true;
            this.m_txtSex.Size = new System.Drawing.Size(140, 26);
            this.m_txtSex.TabIndex = 11;
            this.m_txtSex.TabStop = false;
            // 
            // m_txtOccupation
            // 
            this.m_txtOccupation.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtOccupation.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtOccupation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtOccupation.Location = new System.Drawing.Point(98, 223);
            this.m_txtOccupation.Name = "m_txtOccupation";
            this.m_txtOccupation.ReadOnly = true;
            this.m_txtOccupation.Size = new System.Drawing.Size(140, 26);
            this.m_txtOccupation.TabIndex = 13;
            this.m_txtOccupation.TabStop = false;
            // 
            // m_txtInpatientCard
            // 
            this.m_txtInpatientCard.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtInpatientCard.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtInpatientCard.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtInpatientCard.Location = new System.Drawing.Point(331, 160);
            this.m_txtInpatientCard.Name = "m_txtInpatientCard";
            this.m_txtInpatientCard.ReadOnly = true;
            this.m_txtInpatientCard.Size = new System.Drawing.Size(157, 26);
            this.m_txtInpatientCard.TabIndex = 10;
            this.m_txtInpatientCard.TabStop = false;
            // 
            // m_txtBirthDate
            // 
            this.m_txtBirthDate.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtBirthDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtBirthDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtBirthDate.Location = new System.Drawing.Point(331, 191);
            this.m_txtBirthDate.Name = "m_txtBirthDate";
            this.m_txtBirthDate.ReadOnly = true;
            this.m_txtBirthDate.Size = new System.Drawing.Size(157, 26);
            this.m_txtBirthDate.TabIndex = 12;
            this.m_txtBirthDate.TabStop = false;
            // 
            // m_txtPhoneNumber
            // 
            this.m_txtPhoneNumber.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtPhoneNumber.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtPhoneNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtPhoneNumber.Location = new System.Drawing.Point(331, 223);
            this.m_txtPhoneNumber.Name = "m_txtPhoneNumber";
            this.m_txtPhoneNumber.ReadOnly = true;
            this.m_txtPhoneNumber.Size = new System.Drawing.Size(157, 26);
            this.m_txtPhoneNumber.TabIndex = 14;
            this.m_txtPhoneNumber.TabStop = false;
            // 
            // m_txtOldFamilyCode
            // 
            this.m_txtOldFamilyCode.BackColor = System.Drawing.Color.White;
            this.m_txtOldFamilyCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtOldFamilyCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtOldFamilyCode.Location = new System.Drawing.Point(331, 99);
            this.m_txtOldFamilyCode.Name = "m_txtOldFamilyCode";
            this.m_txtOldFamilyCode.Size = new System.Drawing.Size(157, 23);
            this.m_txtOldFamilyCode.TabIndex = 3;
            this.m_txtOldFamilyCode.Visible = false;
            // 
            // m_lblInhabitantCode
            // 
            this.m_lblInhabitantCode.AutoSize = true;
            this.m_lblInhabitantCode.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lblInhabitantCode.Location = new System.Drawing.Point(26, 98);
            this.m_lblInhabitantCode.Name = "m_lblInhabitantCode";
            this.m_lblInhabitantCode.Size = new System.Drawing.Size(68, 20);
            this.m_lblInhabitantCode.TabIndex = 4;
            this.m_lblInhabitantCode.TabStop = true;
            this.m_lblInhabitantCode.Text = "居民编号:";
            this.m_lblInhabitantCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lblInhabitantCode_LinkClicked);
            // 
            // m_txtBelongCS
            // 
            this.m_txtBelongCS.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtBelongCS.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtBelongCS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtBelongCS.Location = new System.Drawing.Point(98, 128);
            this.m_txtBelongCS.Name = "m_txtBelongCS";
            this.m_txtBelongCS.ReadOnly = true;
            this.m_txtBelongCS.Size = new System.Drawing.Size(140, 26);
            this.m_txtBelongCS.TabIndex = 7;
            this.m_txtBelongCS.TabStop = false;
            // 
            // m_txtHouseHoldRelation
            // 
            this.m_txtHouseHoldRelation.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_txtHouseHoldRelation.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtHouseHoldRelation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtHouseHoldRelation.Location = new System.Drawing.Point(331, 128);
            this.m_txtHouseHoldRelation.Name = "m_txtHouseHoldRelation";
            this.m_txtHouseHoldRelation.ReadOnly = true;
            this.m_txtHouseHoldRelation.Size = new System.Drawing.Size(157, 26);
            this.m_txtHouseHoldRelation.TabIndex = 8;
            this.m_txtHouseHoldRelation.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label3.Location = new System.Drawing.Point(259, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 287;
            this.label3.Text = "户主关系:";
            // 
            // frmMemberMoveIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.m_cmdExit;
            this.ClientSize = new System.Drawing.Size(520, 336);
            this.ControlBox = false;
            this.Controls.Add(this.m_txtInhabitantName);
            this.Controls.Add(this.m_lblInhabitantCode);
            this.Controls.Add(this.m_cmdExit);
            this.Controls.Add(this.m_cmdSave);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_txtListBelongToCS);
            this.Controls.Add(this.m_lsvHouseHolderRelation);
            this.Controls.Add(this.m_txtMemberCode);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_txtCS);
            this.Controls.Add(this.m_txtFamilyId);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.m_txtHouseHolder);
            this.Controls.Add(this.m_txtPhoneNumber);
            this.Controls.Add(this.m_txtBirthDate);
            this.Controls.Add(this.m_txtInpatientCard);
            this.Controls.Add(this.m_txtOccupation);
            this.Controls.Add(this.m_txtSex);
            this.Controls.Add(this.m_txtIDCard);
            this.Controls.Add(this.m_txtHouseHoldRelation);
            this.Controls.Add(this.m_txtOldFamilyCode);
            this.Controls.Add(this.m_txtBelongCS);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(526, 370);
            this.Name = "frmMemberMoveIn";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "成员迁入";
            this.Load += new System.EventHandler(this.frmMemberMoveIn_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMemberMoveIn_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Shows the community path that m_mthGetAndSetCS builds for the target family.
        /// </summary>
        private System.Windows.Forms.TextBox m_txtCS;
        /// <summary>
        /// Holds the target family code, which Save compares with the member's current family.
        /// </summary>
        private System.Windows.Forms.TextBox m_txtFamilyId;
        private System.Windows.Forms.TextBox m_txtHouseHolder;
        private System.Windows.Forms.TextBox m_txtInhabitantName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The top community picker. Its Value feeds m_strChooseCS.
        /// </summary>
        internal jalmeDor.Ehr.Control.txtListView m_txtListBelongToCS;
        /// <summary>
        /// Both the save and display fields are inhabitantcode_chr, so Text holds the code that the
        /// Enter handler looks up.
        /// </summary>
        internal jalmeDor.Ehr.Control.txtListView m_txtMemberCode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// The relation picker. Save checks both its Value and its Text.
        /// </summary>
        internal jalmeDor.Ehr.Control.txtListView m_lsvHouseHolderRelation;
        private System.Windows.Forms.Button m_cmdExit;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.TextBox m_txtIDCard;
        private System.Windows.Forms.TextBox m_txtSex;
        private System.Windows.Forms.TextBox m_txtOccupation;
        private System.Windows.Forms.TextBox m_txtInpatientCard;
        private System.Windows.Forms.TextBox m_txtBirthDate;
        private System.Windows.Forms.TextBox m_txtPhoneNumber;
        /// <summary>
        /// Hidden; it holds the member's current family code.
        /// </summary>
        private System.Windows.Forms.TextBox m_txtOldFamilyCode;
        private System.Windows.Forms.LinkLabel m_lblInhabitantCode;
        private System.Windows.Forms.TextBox m_txtBelongCS;
        /// <summary>
        /// Shows the member's current relation, which Save checks against 户主.
        /// </summary>
        private System.Windows.Forms.TextBox m_txtHouseHoldRelation;
        private System.Windows.Forms.Label label3;

        #endregion

    }
}
