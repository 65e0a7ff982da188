/*
 * Runs the dialog that moves one resident out of their family in one of three ways: a plain
 * move-out (type 1), joining an existing family (type 2), or founding a new family with the
 * resident as its head (type 3). The parameterized constructor hands the dictionary, employee and
 * community tables and the member and family records to the controller, fills the read-only
 * original-family fields, sets up the relation list and loads the community tree. The radio
 * handlers reset and enable the new-family controls for the chosen mode, and the family picker
 * (link label or F1) fills the target family for type 2. Save validates with m_blnCheckedIsNull,
 * builds a clsFamilyChange_VO with m_mthGetVoFromView and passes it with the type to the
 * controller's m_blnSave. It records the type in m_intMemberMoveOutType and, after a successful
 * type 2 or 3 save, the new family code in m_strNewFamilyCode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Ehr.Control;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 成员迁出/ 成员迁移界面  ( 逐步将成员迁出的相关操作界面逐步合并为该成员迁出 )
    /// </summary>
    public class frmMemberMoveOut : frmMDI_Child_Base
    {
        /// <summary>
        /// Holds the data tables and the member and family records; every lookup and the save go
        /// through it, so it must exist before the parameterized constructor body runs.
        /// </summary>
        private clsCtl_MemberMovoOut m_objController;

        /// <summary>
        /// List inputs that m_mthClearNewFamily blanks and hides; the loop there is skipped while
        /// this array is null.
        /// </summary>
        private txtListView[] m_txtListAdd;

        /// <summary>
        /// Starts at 1 and changes only when Save is pressed with a mode selected, before
        /// validation, so it holds the last attempted mode even if that save was rejected or
        /// failed.
        /// </summary>
        private int _m_intMemberMoveOutType = 1;

        /// <summary>
        /// 成员迁出类型
        /// </summary>
        /// <value>
        /// 迁出-1
        /// 迁入-2
        /// 新家庭-3
        /// </value>
        public int m_intMemberMoveOutType
        {
            get { return _m_intMemberMoveOutType; }
        }

        /// <summary>
        /// Stays empty unless a type 2 or 3 save succeeds, when it takes the member's family code
        /// from the controller.
        /// </summary>
        private string _m_strNewFalmilyCode = "";

        /// <summary>
        /// 新的家庭编码
        /// </summary>
        /// <remarks>
        /// 当 m_intMemberMoveOutType =2 或3 时 才有效
        /// </remarks>
        public string m_strNewFamilyCode
        {
            get { return _m_strNewFalmilyCode; }
        }

        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {
            // Base setup runs first; the controller is then created and bound to this form, and
            // the parameterized constructor dereferences it, so this must have run by then.
            base.CreateController();
            m_objController = new clsCtl_MemberMovoOut();
            m_objController.Set_GUI_Apperance(this);
        }

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmMemberMoveOut()
        {
            // Builds every control and wires the event handlers; the move-out option is then
            // selected so the new-family group starts disabled.
            InitializeComponent();

            m_rdbMoveOut.Checked = true;
            m_rdbMoveOut.Focus();
        }

        /// <summary>
        /// 带入字段设置的参数的构造函数
        /// </summary>
        /// <param name="p_dtDictSet"></param>
        /// <param name="p_dtEmployee"></param>
        public frmMemberMoveOut(DataTable p_dtDictSet, DataTable p_dtEmployee, DataTable p_dtCurrentCS, string p_strCurrentCS, int p_intCurrentCSLevel,
            clsInhabitantRecord_VO p_objMember, clsFamilyRecord_VO p_objFamily)
            : this()
        {
            // A null dictionary table makes the controller load it itself; otherwise the caller's
            // table is reused.
            if (p_dtDictSet == null)
            {
                m_objController.m_mthGetCSDictSet();
            }
            else
            {
                m_objController.m_dtDictSet = p_dtDictSet;
            }

            m_objController.m_intCurrentCSLevel = p_intCurrentCSLevel;
            m_objController.m_strCurrentCSCode = p_strCurrentCS;
            m_objController.m_dtEmployee = p_dtEmployee;

            m_objController.m_dtCurrentCS = p_dtCurrentCS;
            m_objController.m_objMember = p_objMember;
            m_objController.m_objFamily = p_objFamily;
            // The view is filled only when both records are given, since m_mthSetView dereferences
            // both; m_mthGetVoFromView and the new-family handler also read these records from the
            // controller, so they must be set before Save.
            if (p_objFamily != null && p_objMember != null)
            {
                m_mthSetView(p_objMember, p_objFamily);
            }

            m_mthInitOtherTxtListView(); //初始化与户主关系集合
            m_mthGetCommunityInfo(); //获取 新家庭的【新社区】
        }

        /// <summary>
        /// 初始化MOH 字典集中的数据到各个控件字典集
        /// </summary>
        private void m_mthInitOtherTxtListView()
        {
            // Two columns, the code at width 60 and the relation name at width 120, named after
            // columns of the dictionary table the list receives.
            clsColumns_VO[] objColumns = new clsColumns_VO[]
            {
                new clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left,60),//code
                 new clsColumns_VO("与户主关系","dictname_vchr", HorizontalAlignment.Left,120), //value
            };
            m_txtListReHousehold.m_mthInitListView(objColumns);
        }

        /// <summary>
        /// 触发事件 与户主关系集合
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtListReHousehold_GetListDataSource()
        {
            // Raised by the list through its GetListDataSource event; each call asks the
            // controller for the dictionary set again and returns whatever table it yields.
            DataTable dtbContent = null;
            m_objController.m_mthGetCSDictSet(out dtbContent);
            return dtbContent;
        }

        /// <summary>
        /// 通过社区【完整编码】获取社区【完整名称】
        /// 获取原社区
        /// </summary>
        /// <param name="p_strCSCode"></param> 社区编码
        /// <returns>p_strCSFullName 社区名称</returns>
        internal string m_strGetCSNameByCSCode(string p_strCSCode)
        {
            // Climbs from the given community through its parents in m_dtCurrentCS, collecting
            // each name, and stops after a community whose parent is m_strCurrentCSCode or when a
            // code does not match exactly one row. Example: code C3 named B has parent C2 named A,
            // whose parent is the current code; the list becomes [B, A] and the result is AB. The
            // current community's own name is not included, and the result is empty when the table
            // is null or the first lookup fails.
            string p_strCSFullName = string.Empty;
            DataRow[] drResult;
            List<string> listRecord = new List<string>();
            if (m_objController.m_dtCurrentCS != null)
            {
                string p_strCSCodeTemp = p_strCSCode;
                // The do-while looks the start code up once even if it equals m_strCurrentCSCode;
                // in that case the climb only ends when a parent code has no single matching row.
                do
                {
                    // Quotes are doubled so the code stays one literal in the Select filter, and a
                    // null code is searched as an empty one.
                    drResult = m_objController.m_dtCurrentCS.Select("communitycode_chr = '" + (p_strCSCodeTemp ?? string.Empty).Replace("'", "''") + "'");
                    if (drResult != null && drResult.Length == 1)
                    {
                        listRecord.Add(drResult[0]["communityname_vchr"].ToString());
                        p_strCSCodeTemp = drResult[0]["parentcommunity_chr"].ToString();
                    }
                    else
                    {
                        break;
                    }
                } while (p_strCSCodeTemp != m_objController.m_strCurrentCSCode);
            }

            // Walks the names backwards so the topmost community comes first, joined with no
            // separator.
            for (int intCount = listRecord.Count - 1; intCount >= 0; intCount--)
                p_strCSFullName += listRecord[intCount].ToString();

            return p_strCSFullName;
        }

        /// <summary>
        /// 通过对象为界面赋值
        /// </summary>
        /// <param name="p_objMember"></param>
        internal void m_mthSetView(clsInhabitantRecord_VO p_objMember, clsFamilyRecord_VO p_objFamily)
        {
            m_txtMemberName.Text = p_objMember.m_strINHABITANTNAME_VCHR;
            m_txtMemberId.Text = p_objMember.m_strINHABITANTCODE_CHR;
            // Today's date, formatted to fit the picker's 年月日 mask.
            m_dtpMoveDate.Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // Shows the full community path from m_strGetCSNameByCSCode rather than the bare code.
            m_txtCS.Text = this.m_strGetCSNameByCSCode(p_objFamily.m_strcommunityCode_chr);
            m_txtFamilyId.Text = p_objFamily.m_strFamilyCord_chr;
            m_txtHouseHolder.Text = p_objFamily.m_strInhabitantName;
            m_txtReHouseHolder.Text = p_objMember.m_strREHOUSEHOLDER_VCHR;
        }

        /// <summary>
        /// 初始化成员迁出界面的 新家庭的所有控件
        /// </summary>
        internal void m_mthClearNewFamily()
        {
            // Blanks and disables the community picker and clears its Tag, which
            // m_mthGetVoFromView reads as the target community code for a join; the relation
            // list's enabled state is left to each radio handler.
            m_cboCS.Text = "";
            m_cboCS.Tag = null;
            m_cboCS.Enabled = false;
            if (m_txtListAdd != null && m_txtListAdd.Length > 0)
            {
                for (int i = 0; i < m_txtListAdd.Length; i++)
                {
                    m_txtListAdd[i].Text = "";
                    m_txtListAdd[i].Value = "";
                    m_txtListAdd[i].Visible = false;
                }
            }

            // An empty family code is what the type 2 check in m_blnCheckedIsNull reads as no
            // family picked.
            m_txtFamilyCode.Text = "";
            m_txtHousehold.Text = "";
            m_txtListReHousehold.Text = "";
            m_txtListReHousehold.Value = "";
        }

        /// <summary>
        /// 设置与户主关系为【户主】 逻辑过滤
        /// </summary>
        internal void m_mthSetReHouseholder()
        {
            // The filter stays on the shared view after this method returns; the list replaces it
            // with its own search filter before it fills again, so every relation stays on offer.
            // The value and text are filled only when exactly one row starting with 户主 matches.
            m_txtListReHousehold.m_dtvDataSouse.RowFilter = m_txtListReHousehold.m_strShowField + " like '户主%'";

            DataTable dtReHouseholder = m_txtListReHousehold.m_dtvDataSouse.ToTable();
            if (dtReHouseholder != null && dtReHouseholder.Rows.Count == 1)
            {
                m_txtListReHousehold.Value = dtReHouseholder.Rows[0][m_txtListReHousehold.m_strSaveField].ToString();
                m_txtListReHousehold.Text = dtReHouseholder.Rows[0][m_txtListReHousehold.m_strShowField].ToString();
            }
        }

        /// <summary>
        /// 迁出选取按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdbMoveOut_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only for the radio that became checked, since CheckedChanged also fires on the
            // one being unchecked.
            if (m_rdbMoveOut.Checked)
            {
                m_mthClearNewFamily();
                m_cboCS.Enabled = false;
                // Plain move-out needs no community or relation, so both inputs are locked.
                m_txtListReHousehold.Enabled = false;
            }
        }

        /// <summary>
        /// 迁入按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdbInFamily_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbInFamily.Checked)
            {
                m_mthClearNewFamily();
                // Join mode leaves the community picker disabled because its text and Tag come
                // from the family chosen through the link label.
                m_txtListReHousehold.Enabled = true;
                groupBox2.Enabled = true;
            }
        }

        /// <summary>
        /// 建立新家庭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdbNewFamily_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbNewFamily.Checked)
            {
                // New-family mode does not call m_mthClearNewFamily, so it clears the picker and
                // family code itself; the relation list is disabled because m_mthSetReHouseholder
                // fixes it to the 户主 entry, and the controller's member record must be set here.
                m_cboCS.Enabled = true;
                m_cboCS.Text = string.Empty;
                m_cboCS.Tag = null;
                m_txtFamilyCode.Text = "";
                  m_txtListReHousehold.Enabled = false;
                //设置家庭名称
                m_txtHousehold.Text = m_objController.m_objMember.m_strINHABITANTNAME_VCHR;

                //设置关系
                m_mthSetReHouseholder();

                groupBox2.Enabled = true;
                m_cboCS.Focus();
            }
        }


        /// <summary>
        /// 退出按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            // No tells the caller nothing was saved; this button is also the form's CancelButton,
            // so Esc lands here too.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // Every branch keeps the same order: record the type, validate, build the record, then
            // save. A true result from validation means an input is missing, and the handler
            // returns without setting any DialogResult.
            if (m_rdbMoveOut.Checked)
            {
                _m_intMemberMoveOutType = 1;
                //检验是否为空
                if (m_blnCheckedIsNull(1))
                {
                    return;
                }

                clsFamilyChange_VO p_objRecord = new clsFamilyChange_VO();
                m_mthGetVoFromView(ref p_objRecord);

                if (m_objController.m_blnSave(p_objRecord, 1)) //迁出
                {
                    this.DialogResult = DialogResult.Yes;
                }
                else
                    this.DialogResult = DialogResult.No;
            }
            else if (m_rdbInFamily.Checked)
            {
                _m_intMemberMoveOutType = 2;
                //检验是否为空
                if (m_blnCheckedIsNull(2))
                {
                    return;
                }

                clsFamilyChange_VO p_objRecord = new clsFamilyChange_VO();
                m_mthGetVoFromView(ref p_objRecord);

                if (m_objController.m_blnSave(p_objRecord, 2)) //迁入
                {
                    // Read from the controller's member object only after m_blnSave returns true.
                    _m_strNewFalmilyCode = m_objController.m_objMember.m_strFAMILYCODE_CHR;
                    this.DialogResult = DialogResult.Yes;
                }
                else
                    this.DialogResult = DialogResult.No;
            }
            else if (m_rdbNewFamily.Checked) //建立新家庭
            {
                // Unlike the other two branches, a failed save here leaves DialogResult untouched.
                _m_intMemberMoveOutType = 3;
                //检验是否为空
                if (m_blnCheckedIsNull(3))
                {
                    return;
                }
                clsFamilyChange_VO p_objRecord = new clsFamilyChange_VO();
                m_mthGetVoFromView(ref p_objRecord);
                if (m_objController.m_blnSave(p_objRecord, 3))
                {
                    _m_strNewFalmilyCode = m_objController.m_objMember.m_strFAMILYCODE_CHR;
                    this.DialogResult = DialogResult.Yes;
                }
            }
            else
            {
                // Reached only when no mode radio is checked.
                MessageBox.Show("请选择迁出类型", "成员迁出", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// 检验是否为空
        /// </summary>
        /// <param name="p_intMoveOutType">成员迁出类型</param>
        /// <returns></returns>
        internal bool m_blnCheckedIsNull(int p_intMoveOutType)
        {
            // Returns true when a required input is missing, after showing a message and, in most
            // cases, focusing the field; false means all checks for that type pass. Each type
            // checks only its own inputs, so the reason is required for type 1 alone.
            if (p_intMoveOutType == 1)
            {
                if (string.IsNullOrEmpty(m_cboRemart.Text.ToString()))
                {
                    MessageBox.Show("请输入迁出原因。", "成员迁出", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_cboRemart.Focus();
                    return true;
                }
            }

            if (p_intMoveOutType == 2)
            {
                if (string.IsNullOrEmpty(m_txtFamilyCode.Text))
                {
                    MessageBox.Show("请选择要迁入的家庭。", "成员迁出", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_txtHousehold.Focus();
                    return true;
                }

                if (string.IsNullOrEmpty(m_txtListReHousehold.Text))
                {
                    MessageBox.Show("请选择与户主关系。", "成员迁出", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_txtListReHousehold.Focus();
                    return true;
                }

                // A member joining an existing family cannot become its head.
                if (m_txtListReHousehold.Text == "户主")
                {
                    MessageBox.Show("不能以户主身份迁入新家庭。", "成员迁出", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_txtListReHousehold.Focus();
                    return true;
                }

                // Compares the original family code with the picked one, so rejoining the same
                // family is refused.
                if (m_txtFamilyId.Text == m_txtFamilyCode.Text)
                {
                    MessageBox.Show("新家庭与原家庭相同，请选择其他家庭。", "成员迁出", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_txtHousehold.Focus();
                    return true;
                }
            }

            if (p_intMoveOutType == 3)
            {
                if (string.IsNullOrEmpty(m_cboCS.Value))
                {
                    MessageBox.Show("请选择新家庭所在社区。", "成员迁出", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_cboCS.Focus();
                    return true;
                }

                // Type 3 accepts any relation text containing 户主, which m_mthSetReHouseholder
                // normally fills in.
                if (string.IsNullOrEmpty(m_txtListReHousehold.Text) || !m_txtListReHousehold.Text.Contains("户主"))
                {
                    MessageBox.Show("建立新家庭时，与户主关系只能是【户主】。", "成员迁出", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true; ;
                }
            }

            return false;
        }


        /// <summary>
        /// 从界面上获取成员迁出VO
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthGetVoFromView(ref clsFamilyChange_VO p_objRecord)
        {
            // Fills the fields shared by every mode from the controller's member and family
            // records, then overwrites the change type and new-family fields for types 2 and 3;
            // the status is 1 in all cases.
            p_objRecord.m_intStatus_int = 1;
            p_objRecord.m_strChangeType_vchr = "迁出";
            p_objRecord.m_strCausation_vchr = m_cboRemart.Text.ToString().Trim();
            p_objRecord.m_dtmChangeDate_dat = m_dtpMoveDate.m_dtmGetValue();
            p_objRecord.m_strInhabitantCode_chr = m_objController.m_objMember.m_strINHABITANTCODE_CHR;
            p_objRecord.m_strInhabitantName = m_objController.m_objMember.m_strINHABITANTNAME_VCHR;
            p_objRecord.m_strOldCSCode_vchr = m_objController.m_objFamily.m_strcommunityCode_chr;
            p_objRecord.m_strOldFamilyCord_chr = m_objController.m_objFamily.m_strFamilyCord_chr;
            p_objRecord.m_strReOldHouseHolder = m_objController.m_objMember.m_strREHOUSEHOLDER_VCHR;

            if (m_rdbInFamily.Checked)
            {
                p_objRecord.m_strChangeType_vchr = "迁入新家庭";
                p_objRecord.m_strNewFamilyCode_chr = m_txtFamilyCode.Text;
                p_objRecord.m_strReNewHouseHolder = m_txtListReHousehold.Text;

                // The family picker sets this Tag together with the family code, and
                // m_mthClearNewFamily clears both together, so the type 2 check for an empty
                // family code keeps Tag non-null here.
                p_objRecord.m_strNewCSCode_vchr = m_cboCS.Tag.ToString();
            }

            if (m_rdbNewFamily.Checked)
            {
                p_objRecord.m_strChangeType_vchr = "建立新家庭"; //【建立新家庭】保存到数据库中就变成并列家庭
                p_objRecord.m_strReNewHouseHolder = m_txtListReHousehold.Text;

                // Type 3 takes the community code from the picker's Value and stores the picker's
                // display text as the new family code.
                p_objRecord.m_strNewCSCode_vchr = m_cboCS.Value;
                p_objRecord.m_strNewFamilyCode_chr = m_cboCS.Text;
            }
        }


        /// <summary>
        /// 获取要迁入的家庭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lblFamilyCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Acts only in join mode; F1 also calls this handler with null arguments, which it
            // never reads.
            if (m_rdbInFamily.Checked)
            {
                frmFamilyQuery frqQuery = new frmFamilyQuery();

                //返回选择的要迁入家庭信息
                if (frqQuery.ShowDialog() == DialogResult.Yes)
                {
                    // The picked family supplies the head's name, the family code, the community's
                    // full path name and, in Tag, its bare community code.
                    m_txtHousehold.Text = frqQuery.objSelectFamilyVO.m_strInhabitantName;
                    m_txtFamilyCode.Text = frqQuery.objSelectFamilyVO.m_strFamilyCord_chr;
                    //通CommunityCode获取CommunityName
                    m_cboCS.Text = this.m_strGetCSNameByCSCode(frqQuery.objSelectFamilyVO.m_strcommunityCode_chr);
                    m_txtHousehold.Text = frqQuery.objSelectFamilyVO.m_strInhabitantName;

                    //获取即将迁入家庭的社区编码
                    m_cboCS.Tag = frqQuery.objSelectFamilyVO.m_strcommunityCode_chr;//保存到数据库
                }
            }
        }

        /// <summary>
        /// 获取社区信息
        /// </summary>
        internal void m_mthGetCommunityInfo()
        {
            clsCommunityCode_VO[] p_objRecord;
            // A positive count from the controller builds the tree; zero or less shows an error
            // and leaves the tree unchanged.
            if (m_objController.m_lngGetCommunityInfo(out p_objRecord) > 0)
            {
                List<clsCommunityCode_VO> p_listResult = new List<clsCommunityCode_VO>();

                if (p_objRecord != null && p_objRecord.Length > 0)
                    p_listResult.AddRange(p_objRecord);

                //将 p_listResult 集合 赋值到 tree中 
                this.m_mthShowToTreeView(p_listResult, m_cboCS.TreeView);
            }
            else
            {
                MessageBox.Show("获得社区信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 显示到 控件上
        /// </summary>
        /// <param name="p_listRecord"></param>
        /// <param name="p_tv"></param>
        internal void m_mthShowToTreeView(List<clsCommunityCode_VO> p_listRecord, TreeView p_tv)
        {
            // Rebuilds from scratch: nodes are attached in list order and the tree ends fully
            // collapsed.
            p_tv.Nodes.Clear();

            if (p_listRecord != null && p_listRecord.Count > 0)
            {
                for (int intCount = 0; intCount < p_listRecord.Count; intCount++)
                {
                    m_mthAddNodeToTreeView(p_listRecord[intCount], p_tv);
                }

                p_tv.CollapseAll();
            }
        }

        /// <summary>
        /// 添加节点
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_tv"></param>
        internal void m_mthAddNodeToTreeView(clsCommunityCode_VO p_objRecord, TreeView p_tv)
        {
            if (p_objRecord == null)
            {
                return;
            }

            // The node Name holds the community code so later records can find it as their parent
            // with Nodes.Find, which searches all levels. A parent must come earlier in the list
            // than its children: if C1 is added and then C2 with parent C1, C2 goes under C1, but
            // if C2 comes first it becomes a root and stays one.
            TreeNode tn = new TreeNode(p_objRecord.m_strCommunityName);
            tn.Tag = p_objRecord;
            tn.Name = p_objRecord.m_strCommunityCode;

            TreeNode[] tns = p_tv.Nodes.Find(p_objRecord.m_strParentCommunity, true);

            if (tns != null && tns.Length != 0)
            {
                // Attaches to the first match and moves the tree's selection to that parent as a
                // side effect.
                p_tv.SelectedNode = tns[0];
                p_tv.SelectedNode.Nodes.Add(tn);
            }
            else
            {
                p_tv.Nodes.Add(tn);
            }
        }

        #region screct
        private void frmMemberMoveOut_KeyDown(object sender, KeyEventArgs e)
        {
            // The form sees F1 before the focused control because KeyPreview is on.
            if (e.KeyCode == Keys.F1)
            {
                m_lblFamilyCode_LinkClicked(null, null);
            }
        }

        /// <summary>
        /// Hover colors for the Save and Exit buttons, which share these three handlers.
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(0xFF, 0x89, 0x21);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(0xE6, 0x7C, 0x1E);
        }

        /// <summary>
        /// Restores the resting colors once the pointer leaves the button.
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }

        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(0xFF, 0x89, 0x21);
        }

        #endregion

        #region 公共重载方法区

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base form handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMemberMoveOut));
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtMemberName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtMemberId = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_txtCS = new System.Windows.Forms.TextBox();
            this.m_txtFamilyId = new System.Windows.Forms.TextBox();
            this.m_txtHouseHolder = new System.Windows.Forms.TextBox();
            this.m_txtReHouseHolder = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_cboRemart = new System.Windows.Forms.ComboBox();
            this.m_dtpMoveDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_cboCS = new jalmeDor.CommunityModule.ctlComboBoxWithTreeView(this.components);
            this.m_lblHouseHolderName = new System.Windows.Forms.LinkLabel();
            this.m_txtListReHousehold = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtFamilyCode = new System.Windows.Forms.TextBox();
            this.m_txtHousehold = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_rdbMoveOut = new System.Windows.Forms.RadioButton();
            this.m_rdbInFamily = new System.Windows.Forms.RadioButton();
            this.m_rdbNewFamily = new System.Windows.Forms.RadioButton();
            this.m_txtRemark = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "姓       名:";
            // 
            // m_txtMemberName
            // 
            this.m_txtMemberName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_txtMemberName.ForeColor = System.Drawing.Color.DarkBlue;
            this.m_txtMemberName.Location = new System.Drawing.Point(93, 23);
            this.m_txtMemberName.Name = "m_txtMemberName";
            this.m_txtMemberName.ReadOnly = true;
            this.m_txtMemberName.Size = new System.Drawing.Size(120, 26);
            this.m_txtMemberName.TabIndex = 0;
            this.m_txtMemberName.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(290, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "居民编号:";
            // 
            // m_txtMemberId
            // 
            this.m_txtMemberId.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_txtMemberId.ForeColor = System.Drawing.Color.DarkBlue;
            this.m_txtMemberId.Location = new System.Drawing.Point(362, 23);
            this.m_txtMemberId.Name = "m_txtMemberId";
            this.m_txtMemberId.ReadOnly = true;
            this.m_txtMemberId.Size = new System.Drawing.Size(150, 26);
            this.m_txtMemberId.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(36, 182);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "迁移时间:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_txtCS);
            this.groupBox1.Controls.Add(this.m_txtFamilyId);
            this.groupBox1.Controls.Add(this.m_txtHouseHolder);
            this.groupBox1.Controls.Add(this.m_txtReHouseHolder);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_txtMemberId);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.m_txtMemberName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(563, 135);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "原家庭";
            // 
            // m_txtCS
            // 
            this.m_txtCS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_txtCS.ForeColor = System.Drawing.Color.DarkBlue;
            this.m_txtCS.Location = new System.Drawing.Point(93, 58);
            this.m_txtCS.Name = "m_txtCS";
            this.m_txtCS.ReadOnly = true;
            this.m_txtCS.Size = new System.Drawing.Size(120, 26);
            this.m_txtCS.TabIndex = 2;
            // 
            // m_txtFamilyId
            // 
            this.m_txtFamilyId.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_txtFamilyId.ForeColor = System.Drawing.Color.DarkBlue;
            this.m_txtFamilyId.Location = new System.Drawing.Point(362, 58);
            this.m_txtFamilyId.Name = "m_txtFamilyId";
            this.m_txtFamilyId.ReadOnly = true;
            this.m_txtFamilyId.Size = new System.Drawing.Size(150, 26);
            this.m_txtFamilyId.TabIndex = 3;
            // 
            // m_txtHouseHolder
            // 
            this.m_txtHouseHolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_txtHouseHolder.ForeColor = System.Drawing.Color.DarkBlue;
            this.m_txtHouseHolder.Location = new System.Drawing.Point(93, 93);
            this.m_txtHouseHolder.Name = "m_txtHouseHolder";
            this.m_txtHouseHolder.ReadOnly = true;
            this.m_txtHouseHolder.Size = new System.Drawing.Size(120, 26);
            this.m_txtHouseHolder.TabIndex = 4;
            // 
            // m_txtReHouseHolder
            // 
            this.m_txtReHouseHolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_txtReHouseHolder.ForeColor = System.Drawing.Color.DarkBlue;
            this.m_txtReHouseHolder.Location = new System.Drawing.Point(362, 93);
            this.m_txtReHouseHolder.Name = "m_txtReHouseHolder";
            this.m_txtReHouseHolder.ReadOnly = true;
            this.m_txtReHouseHolder.Size = new System.Drawing.Size(150, 26);
            this.m_txtReHouseHolder.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "户       主:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(290, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 20);
            this.label6.TabIndex = 2;
            this.label6.Text = "家庭编号:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(276, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "与户主关系:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(21, 61);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 20);
            this.label7.TabIndex = 0;
            this.label7.Text = "所在社区:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_cboRemart);
            this.groupBox3.Controls.Add(this.m_dtpMoveDate);
            this.groupBox3.Controls.Add(this.groupBox2);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.m_txtRemark);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox3.Location = new System.Drawing.Point(0, 134);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(563, 213);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "迁移";
            // 
            // m_cboRemart
            // 
            this.m_cboRemart.FormattingEnabled = true;
            this.m_cboRemart.Items.AddRange(new object[] {
            "改嫁",
            "移民",
            "其他"});
            this.m_cboRemart.Location = new System.Drawing.Point(364, 177);
            this.m_cboRemart.Name = "m_cboRemart";
            this.m_cboRemart.Size = new System.Drawing.Size(149, 28);
            this.m_cboRemart.TabIndex = 3;
            // 
            // m_dtpMoveDate
            // 
            this.m_dtpMoveDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpMoveDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpMoveDate.Location = new System.Drawing.Point(108, 179);
            this.m_dtpMoveDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.中文年月日;
            this.m_dtpMoveDate.Mask = "0000年90月90日";
            this.m_dtpMoveDate.Name = "m_dtpMoveDate";
            this.m_dtpMoveDate.Size = new System.Drawing.Size(127, 26);
            this.m_dtpMoveDate.TabIndex = 2;
            this.m_dtpMoveDate.ValidatingType = typeof(System.DateTime);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_cboCS);
            this.groupBox2.Controls.Add(this.m_lblHouseHolderName);
            this.groupBox2.Controls.Add(this.m_txtListReHousehold);
            this.groupBox2.Controls.Add(this.m_txtFamilyCode);
            this.groupBox2.Controls.Add(this.m_txtHousehold);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(24, 77);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(514, 90);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "新家庭";
            // 
            // m_cboCS
            // 
            this.m_cboCS.BackColor = System.Drawing.Color.White;
            this.m_cboCS.DropDownWidth = 200;
            this.m_cboCS.Enabled = false;
            this.m_cboCS.FormattingEnabled = true;
            this.m_cboCS.Location = new System.Drawing.Point(91, 53);
            this.m_cboCS.m_blnCanEdited = false;
            this.m_cboCS.m_lstTreeNode = ((System.Collections.Generic.List<object>)(resources.GetObject("m_cboCS.m_lstTreeNode")));
            this.m_cboCS.m_strNameMemberName = null;
            this.m_cboCS.m_strParentMemberName = null;
            this.m_cboCS.m_strTextMemberName = null;
            this.m_cboCS.Name = "m_cboCS";
            this.m_cboCS.Size = new System.Drawing.Size(127, 28);
            this.m_cboCS.TabIndex = 3;
            this.m_cboCS.Value = null;
            // 
            // m_lblHouseHolderName
            // 
            this.m_lblHouseHolderName.AutoSize = true;
            this.m_lblHouseHolderName.Location = new System.Drawing.Point(19, 21);
            this.m_lblHouseHolderName.Name = "m_lblHouseHolderName";
            this.m_lblHouseHolderName.Size = new System.Drawing.Size(68, 20);
            this.m_lblHouseHolderName.TabIndex = 0;
            this.m_lblHouseHolderName.TabStop = true;
            this.m_lblHouseHolderName.Text = "户主姓名:";
            this.m_lblHouseHolderName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lblFamilyCode_LinkClicked);
            // 
            // m_txtListReHousehold
            // 
            this.m_txtListReHousehold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_txtListReHousehold.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.BeginWith;
            this.m_txtListReHousehold.Location = new System.Drawing.Point(345, 52);
            this.m_txtListReHousehold.m_blnFocuseShow = true;
            this.m_txtListReHousehold.m_blnIsReGetData = false;
            this.m_txtListReHousehold.m_blnPagination = false;
            this.m_txtListReHousehold.m_BlnSendTabSelectOK = true;
            this.m_txtListReHousehold.m_dtbDataSourse = null;
            this.m_txtListReHousehold.m_intDelayTime = 100;
            this.m_txtListReHousehold.m_intPageRows = 10;
            this.m_txtListReHousehold.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtListReHousehold.m_listViewSize = new System.Drawing.Point(200, 120);
            this.m_txtListReHousehold.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListReHousehold.m_strSaveField = "dictseqid_chr";
            this.m_txtListReHousehold.m_strShowField = "dictname_vchr";
            this.m_txtListReHousehold.m_strSQL = null;
            this.m_txtListReHousehold.Name = "m_txtListReHousehold";
            this.m_txtListReHousehold.Size = new System.Drawing.Size(150, 26);
            this.m_txtListReHousehold.TabIndex = 4;
            this.m_txtListReHousehold.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListReHousehold_GetListDataSource);
            // 
            // m_txtFamilyCode
            // 
            this.m_txtFamilyCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_txtFamilyCode.Location = new System.Drawing.Point(345, 19);
            this.m_txtFamilyCode.Name = "m_txtFamilyCode";
            this.m_txtFamilyCode.ReadOnly = true;
            this.m_txtFamilyCode.Size = new System.Drawing.Size(150, 26);
            this.m_txtFamilyCode.TabIndex = 2;
            this.m_txtFamilyCode.TabStop = false;
            // 
            // m_txtHousehold
            // 
            this.m_txtHousehold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_txtHousehold.Location = new System.Drawing.Point(91, 19);
            this.m_txtHousehold.Name = "m_txtHousehold";
            this.m_txtHousehold.ReadOnly = true;
            this.m_txtHousehold.Size = new System.Drawing.Size(127, 26);
            this.m_txtHousehold.TabIndex = 1;
            this.m_txtHousehold.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(273, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 20);
            this.label10.TabIndex = 4;
            this.label10.Text = "家庭编号:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(19, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 20);
            this.label8.TabIndex = 0;
            this.label8.Text = "所在社区:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(259, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(82, 20);
            this.label11.TabIndex = 6;
            this.label11.Text = "与户主关系:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_rdbMoveOut);
            this.groupBox4.Controls.Add(this.m_rdbInFamily);
            this.groupBox4.Controls.Add(this.m_rdbNewFamily);
            this.groupBox4.Location = new System.Drawing.Point(24, 21);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(514, 50);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "迁移类型";
            // 
            // m_rdbMoveOut
            // 
            this.m_rdbMoveOut.AutoSize = true;
            this.m_rdbMoveOut.Checked = true;
            this.m_rdbMoveOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMoveOut.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_rdbMoveOut.ForeColor = System.Drawing.Color.Red;
            this.m_rdbMoveOut.Location = new System.Drawing.Point(85, 17);
            this.m_rdbMoveOut.Name = "m_rdbMoveOut";
            this.m_rdbMoveOut.Size = new System.Drawing.Size(54, 23);
            this.m_rdbMoveOut.TabIndex = 0;
            this.m_rdbMoveOut.TabStop = true;
            this.m_rdbMoveOut.Text = "迁出";
            this.m_rdbMoveOut.UseVisualStyleBackColor = true;
            this.m_rdbMoveOut.CheckedChanged += new System.EventHandler(this.m_rdbMoveOut_CheckedChanged);
            // 
            // m_rdbInFamily
            // 
            this.m_rdbInFamily.AutoSize = true;
            this.m_rdbInFamily.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbInFamily.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_rdbInFamily.ForeColor = System.Drawing.Color.Red;
            this.m_rdbInFamily.Location = new System.Drawing.Point(188, 17);
            this.m_rdbInFamily.Name = "m_rdbInFamily";
            this.m_rdbInFamily.Size = new System.Drawing.Size(96, 23);
            this.m_rdbInFamily.TabIndex = 1;
            this.m_rdbInFamily.Text = "迁入新家庭";
            this.m_rdbInFamily.UseVisualStyleBackColor = true;
            this.m_rdbInFamily.CheckedChanged += new System.EventHandler(this.m_rdbInFamily_CheckedChanged);
            // 
            // m_rdbNewFamily
            // 
            this.m_rdbNewFamily.AutoSize = true;
            this.m_rdbNewFamily.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbNewFamily.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_rdbNewFamily.ForeColor = System.Drawing.Color.Red;
            this.m_rdbNewFamily.Location = new System.Drawing.Point(333, 17);
            this.m_rdbNewFamily.Name = "m_rdbNewFamily";
            this.m_rdbNewFamily.Size = new System.Drawing.Size(96, 23);
            this.m_rdbNewFamily.TabIndex = 2;
            this.m_rdbNewFamily.Text = "建立新家庭";
            this.m_rdbNewFamily.UseVisualStyleBackColor = true;
            this.m_rdbNewFamily.CheckedChanged += new System.EventHandler(this.m_rdbNewFamily_CheckedChanged);
            // 
            // m_txtRemark
            // 
            this.m_txtRemark.Location = new System.Drawing.Point(363, 179);
            this.m_txtRemark.Name = "m_txtRemark";
            this.m_txtRemark.Size = new System.Drawing.Size(149, 26);
            this.m_txtRemark.TabIndex = 15;
            this.m_txtRemark.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(291, 181);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 20);
            this.label12.TabIndex = 4;
            this.label12.Text = "迁移原因:";
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdExit.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdExit.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdExit.Location = new System.Drawing.Point(309, 352);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(94, 32);
            this.m_cmdExit.TabIndex = 3;
            this.m_cmdExit.Text = "退出(&E)";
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
            this.m_cmdSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdSave.Location = new System.Drawing.Point(157, 352);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(94, 32);
            this.m_cmdSave.TabIndex = 2;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            this.m_cmdSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSave.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // frmMemberMoveOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.m_cmdExit;
            this.ClientSize = new System.Drawing.Size(563, 395);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.m_cmdExit);
            this.Controls.Add(this.m_cmdSave);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.Name = "frmMemberMoveOut";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "成员迁出";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMemberMoveOut_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Label label1;
        private TextBox m_txtMemberName;
        private Label label2;
        private TextBox m_txtMemberId;
        private Label label3;
        private GroupBox groupBox1;
        private GroupBox groupBox3;
        private RadioButton m_rdbInFamily;
        private RadioButton m_rdbNewFamily;
        private RadioButton m_rdbMoveOut;
        private TextBox m_txtReHouseHolder;
        private Label label4;
        private Label label5;
        private Label label6;
        private Button m_cmdExit;
        private Button m_cmdSave;
        private TextBox m_txtFamilyId;
        private TextBox m_txtHouseHolder;
        private Label label7;
        private TextBox m_txtCS;
        private GroupBox groupBox2;
        /// <summary>
        /// Relation picker: shows dictname_vchr, keeps dictseqid_chr as its Value and matches rows
        /// by the start of the typed text.
        /// </summary>
        private jalmeDor.Ehr.Control.txtListView m_txtListReHousehold;
        private Label label8;
        private TextBox m_txtHousehold;
        private Label label10;
        private Label label11;
        private TextBox m_txtRemark;
        private Label label12;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpMoveDate;
        private LinkLabel m_lblHouseHolderName;
        private GroupBox groupBox4;
        /// <summary>
        /// Community picker with a tree drop-down filled by m_mthShowToTreeView; its Value supplies
        /// the type 3 community code and its Tag the type 2 one.
        /// </summary>
        private jalmeDor.CommunityModule.ctlComboBoxWithTreeView m_cboCS;
        private TextBox m_txtFamilyCode;
        /// <summary>
        /// Reason box with three preset entries that also takes typed text; only its trimmed text
        /// is saved as the change reason.
        /// </summary>
        private System.Windows.Forms.ComboBox m_cboRemart;
    }
}
