/*
 * Windows Forms dialog for entering eleven lifestyle habit groups in one pass. Ten groups offer
 * option buttons and the last offers a per-month frequency text box, and every group also has a
 * begin date, an end date and a remark. Both constructors build the controls and then attach a
 * right-click handler to each option button so that a group's choice can be cleared. The second
 * constructor hands the passed-in record VO and the caller's list to the controller that
 * CreateController assigns. On save, m_mthCheckedNotNull must pass before the controller's
 * m_mthSave runs, and m_mthGetVoFromView turns the screen state into habit VOs appended to a list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
 

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 快速添加 生活习惯
    /// </summary>
    public class frmAddHabitQuick : jalmeDor.Base.Gui.frmMDI_Child_Base
    {

        #region 连接数据库

        /// <summary>
        /// 控制对象
        /// </summary>
        private clsCtl_AddHabitQuick m_objController;

        #endregion

        #region 窗体生成代码

        /// <summary>
        /// 吸烟情况
        /// </summary>
        private GroupBox m_gboSmoke;
 
        /// <summary>
        /// 已戒
        /// </summary>
        private RadioButton m_rdbSmokeYJ;

        /// <summary>
        /// 从不吸
        /// </summary>
        private RadioButton m_rdbSmokeCBX;
        
        /// <summary>
        /// 吸
        /// </summary>
        private RadioButton m_rdbSmokeX;

        /// <summary>
        /// 开始时间
        /// </summary>
        private Label m_lbSmokeBeginTime;

        /// <summary>
        /// 开始时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpSmokeBeginTime;

        /// <summary>
        /// 结束时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpSmokeEndTime;
        
        /// <summary>
        /// 结束时间
        /// </summary>
        private Label m_lbSmokeEndTime;

        /// <summary>
        /// 备注
        /// </summary>
        private Label m_lbSmokeNotes;
        
        /// <summary>
        /// 备注控件
        /// </summary>
        private TextBox m_txtSmokeNotes;

        /// <summary>
        /// 饮酒情况
        /// </summary>
        private GroupBox m_gboDrinking;

        /// <summary>
        /// 从不饮酒
        /// </summary>
        private RadioButton m_rdbDrinkingCBY;

        /// <summary>
        /// 开始时间
        /// </summary>
        private Label m_lbDrinkingBeginTime;

        /// <summary>
        /// 饮
        /// </summary>
        private RadioButton m_rdbDrinkingY;

        /// <summary>
        /// 已戒
        /// </summary>
        private RadioButton m_rdbDrinkingYJ;

        /// <summary>
        /// 备注控件
        /// </summary>
        private TextBox m_txtDrinkingNotes;

        /// <summary>
        /// 结束时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpDrinkingEndTime;

        /// <summary>
        /// 开始时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpDrinkingBeginTime;
        
        /// <summary>
        /// 备注
        /// </summary>
        private Label m_lbDrinkingNotes;

        /// <summary>
        /// 结束时间
        /// </summary>
        private Label m_lbDrinkingEndTime;

        /// <summary>
        /// 口味偏咸
        /// </summary>
        private GroupBox m_gboKWPX;

        /// <summary>
        /// 备注控件
        /// </summary>
        private TextBox m_txtKWPXNotes;
        
        /// <summary>
        /// 结束时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpKWPXEndTime;

        /// <summary>
        /// 开始时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpKWPXBeginTime;

        /// <summary>
        /// 备注
        /// </summary>
        private Label m_lbKWPXNotes;

        /// <summary>
        /// 结束时间
        /// </summary>
        private Label m_lbKWPXEndTime;

        /// <summary>
        /// 开始时间
        /// </summary>
        private Label m_lbKWPXBeginTime;

        /// <summary>
        /// 喜欢
        /// </summary>
        private RadioButton m_rdbKWPXXH;

        /// <summary>
        /// 一般
        /// </summary>
        private RadioButton m_rdbKWPXYB;

        /// <summary>
        /// 不喜欢
        /// </summary>
        private RadioButton m_rdbKWPXBXH;

        /// <summary>
        /// 口味偏甜
        /// </summary>
        private GroupBox m_gboKWPT;

        /// <summary>
        /// 备注控件
        /// </summary>
        private TextBox m_txtKWPTNotes;

        /// <summary>
        /// 备注
        /// </summary>
        private Label m_lbKWPTNotes;

        /// <summary>
        /// 结束时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpKWPTEndTime;

        /// <summary>
        /// 结束时间
        /// </summary>
        private Label m_lbKWPTEndTime;

        /// <summary>
        /// 开始时间
        /// </summary>
        private Label m_lbKWPTBeginTime;
        
        /// <summary>
        /// 开始时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpKWPTBeginTime;
        
        /// <summary>
        /// 喜欢
        /// </summary>
        private RadioButton m_rdbKWPTXH;

        /// <summary>
        /// 一般
        /// </summary>
        private RadioButton m_rdbKWPTYB;

        /// <summary>
        /// 不喜欢
        /// </summary>
        private RadioButton m_rdbKWPTBXH;

        /// <summary>
        /// 喜油腻或肥肉
        /// </summary>
        private GroupBox m_gboXYN;

        /// <summary>
        /// 备注控件
        /// </summary>
        private TextBox m_txtXYNNotes;

        /// <summary>
        /// 备注
        /// </summary>
        private Label m_lbXYNNotes;

        /// <summary>
        /// 结束时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpXYNEndTime;

        /// <summary>
        /// 结束时间
        /// </summary>
        private Label m_lbXYNEndTime;
        
        /// <summary>
        /// 开始时间
        /// </summary>
        private Label m_lbXYNBeginTime;

        /// <summary>
        /// 开始时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpXYNBeginTime;

        /// <summary>
        /// 喜欢
        /// </summary>
        private RadioButton m_rdbXYNXH;
        
        /// <summary>
        /// 一般
        /// </summary>
        private RadioButton m_rdbXYNYB;

        /// <summary>
        /// 不喜欢
        /// </summary>
        private RadioButton m_rdbXYNBXH;

        /// <summary>
        /// 偏食情况
        /// </summary>
        private GroupBox m_gboPS;

        /// <summary>
        /// 备注控件
        /// </summary>
        private TextBox m_txtPSNotes;

        /// <summary>
        /// 备注
        /// </summary>
        private Label m_lbPSNotes;

        /// <summary>
        /// 结束时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpPSEndTime;

        /// <summary>
        /// 结束时间
        /// </summary>
        private Label m_lbPSEndTime;

        /// <summary>
        /// 开始时间
        /// </summary>
        private Label m_lbPSBeginTime;

        /// <summary>
        /// 开始时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpPSBeginTime;

        /// <summary>
        /// 一般
        /// </summary>
        private RadioButton m_rdbPSY;
        
        /// <summary>
        /// 无
        /// </summary>
        private RadioButton m_rdbPSW;

        /// <summary>
        /// 睡眠时间
        /// </summary>
        private GroupBox m_gboSMSJ;

        /// <summary>
        /// 备注控件
        /// </summary>
        private TextBox m_txtSMSJNotes;

        /// <summary>
        /// 备注
        /// </summary>
        private Label m_lbSMSJNotes;

        /// <summary>
        /// 结束时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpSMSJEndTime;
        
        /// <summary>
        /// 结束时间
        /// </summary>
        private Label m_lbSMSJEndTime;

        /// <summary>
        /// 开始时间
        /// </summary>
        private Label m_lbSMSJBeginTime;

        /// <summary>
        /// 开始时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpSMSJBeginTime;

        /// <summary>
        /// ≤4
        /// </summary>
        private RadioButton m_rdbSMSJ4;

        /// <summary>
        /// 5-7
        /// </summary>
        private RadioButton m_rdbSMSJ57;

        /// <summary>
        /// ≥8
        /// </summary>
        private RadioButton m_rdbSMSJ8;

        /// <summary>
        /// 睡眠质量
        /// </summary>
        private GroupBox m_gboSMZL;

        /// <summary>
        /// 备注控件
        /// </summary>
        private TextBox m_txtSMZLNotes;

        /// <summary>
        /// 备注
        /// </summary>
        private Label m_lbSMZLNotes;

        /// <summary>
        /// 结束时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpSMZLEndTime;

        /// <summary>
        /// 结束时间
        /// </summary>
        private Label m_lbSMZLEndTime;

        /// <summary>
        /// 开始时间
        /// </summary>
        private Label m_lbSMZLBeginTime;

        /// <summary>
        /// 开始时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpSMZLBeginTime;

        /// <summary>
        /// 差
        /// </summary>
        private RadioButton m_rdbSMZLC;

        /// <summary>
        /// 一般
        /// </summary>
        private RadioButton m_rdbSMZLYB;

        /// <summary>
        /// 好
        /// </summary>
        private RadioButton m_rdbSMZLH;

        /// <summary>
        /// 体育锻炼
        /// </summary>
        private GroupBox m_gboTYDL;

        /// <summary>
        /// 备注控件
        /// </summary>
        private TextBox m_txtTYDLNotes;

        /// <summary>
        /// 备注
        /// </summary>
        private Label m_lbTYDLNotes;
        
        /// <summary>
        /// 结束时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpTYDLEndTime;

        /// <summary>
        /// 结束时间
        /// </summary>
        private Label m_lbTYDLEndTime;

        /// <summary>
        /// 开始时间
        /// </summary>
        private Label m_lbTYDLBeginTime;

        /// <summary>
        /// 开始时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpTYDLBeginTime;
 
        /// <summary>
        /// 经常
        /// </summary>
        private RadioButton m_rdbTYDLJC;
        
        /// <summary>
        /// 偶尔
        /// </summary>
        private RadioButton m_rdbTYDLOE;
        
        /// <summary>
        /// 没有
        /// </summary>
        private RadioButton m_rdbTYDLMY;

        /// <summary>
        /// 性兴趣
        /// </summary>
        private GroupBox m_gboXXQ;

        /// <summary>
        /// 备注控件
        /// </summary>
        private TextBox m_txtXXQNotes;

        /// <summary>
        /// 备注
        /// </summary>
        private Label m_lbXXQNotes;

        /// <summary>
        /// 结束时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpXXQEndTime;

        /// <summary>
        /// 结束时间
        /// </summary>
        private Label m_lbXXQEndTime;

        /// <summary>
        /// 开始时间
        /// </summary>
        private Label m_lbXXQBeginTime;

        /// <summary>
        /// 开始时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpXXQBeginTime;

        /// <summary>
        /// 冷淡
        /// </summary>
        private RadioButton m_rdbXXQLD;

        /// <summary>
        /// 一般
        /// </summary>
        private RadioButton m_rdbXXQYB;

        /// <summary>
        /// 强烈
        /// </summary>
        private RadioButton m_rdbXXQQL;

        /// <summary>
        /// 性生活频率
        /// </summary>
        private GroupBox m_gboXSH;

        /// <summary>
        /// 次/月
        /// </summary>
        private TextBox m_txtXSHCY;

        /// <summary>
        /// 次/月
        /// </summary>
        private Label m_lbXSHCY;

        /// <summary>
        /// 备注控件
        /// </summary>
        private TextBox m_txtXSHNotes;
 
        /// <summary>
        /// 备注
        /// </summary>
        private Label m_lbXSHNotes;
        
        /// <summary>
        /// 结束时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpXSHEndTime;

        /// <summary>
        /// 结束时间
        /// </summary>
        private Label m_lbXSHEndTime;

        /// <summary>
        /// 开始时间
        /// </summary>
        private Label m_lbXSHBeginTime;

        /// <summary>
        /// 开始时间控件
        /// </summary>
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpXSHBeginTime;

        /// <summary>
        /// 保存按钮
        /// </summary>
        private Button m_btnSave;

        /// <summary>
        /// 返回按钮
        /// </summary>
        private Button m_btnReturn;

        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 快速添加 生活习惯
        /// </summary>
        public frmAddHabitQuick()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // Must run after InitializeComponent, because it walks this.Controls and hooks the
            // option buttons that InitializeComponent has just created; earlier it would find no
            // children. The parameterised constructor chains to this one, so both construction
            // paths hook the buttons exactly once.
            m_mthSetRichTemplateInContainer(this);

        }
        /// <param name="p_objInhabitantRecord">居民档案VO</param>
        /// <param name="p_listRecord">生活习惯VO</param>
        public frmAddHabitQuick(clsInhabitantRecord_VO p_objInhabitantRecord, ref List<clsHabitRecord_VO> p_listRecord)
            : this()
        {
            // Uses m_objController straight after the chained this() returns, so the controller
            // must already exist by then; CreateController is the place in this form that assigns
            // it.
            m_objController.m_objInhabitantRecord = p_objInhabitantRecord;
            // The controller stores the same List instance the caller passed, so items added to
            // that list object later are visible to the caller. Reassigning the caller's variable
            // afterwards would not reach the stored field.
            m_objController.m_ListRecord = p_listRecord;
        }
        #region 创建控制器

        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {
            // The controller receives this form instance, and later calls such as m_mthSave in the
            // save handler go through this field.
            m_objController = new clsCtl_AddHabitQuick(this);
            // Appearance setup is delegated to the controller with the form passed in, right after
            // the controller is created.
            m_objController.Set_GUI_Apperance(this);

        }
        #endregion
        #endregion
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 返回按钮处理事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void m_btnReturn_Click(object sender, EventArgs e)
        {
            // Only closes the form and neither validates nor saves anything. The button also
            // carries DialogResult.Cancel, so a caller that showed the form modally gets Cancel
            // back.
            Close();
        }

        /// <summary>
        /// 保存按钮处理事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void m_btnSave_Click(object sender, EventArgs e)
        {

            // A true result means a check failed: the message has already been shown and focus
            // moved, so the save is skipped. A false result means every group that needs a begin
            // date has one, and the controller may save.
            if (m_mthCheckedNotNull())
                return;
            //修改或者保存
            m_objController.m_mthSave();
        }


        /// <summary>
        /// 必选项非空验证
        /// </summary>
        internal bool m_mthCheckedNotNull()
        {
            string strMessage = string.Empty;
            // Groups are checked in screen order and the method returns at the first failure, so
            // the user sees at most one message per click. For smoking, only 已戒 and 吸 require a
            // begin date; 从不吸 or no choice skips this check.
            if (m_rdbSmokeYJ.Checked == true || m_rdbSmokeX.Checked == true)
            {
                // The date boxes use the mask 0000年90月90日. With nothing typed, Text holds only the
                // literal characters padded with spaces, which is the string compared here, so a
                // partly typed date does not count as empty.
                if (m_dtpSmokeBeginTime.Text == "    年  月  日")
                {
                    MessageBox.Show("请选择吸烟开始时间。", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Focus moves to the missing field so the user can type the date straight
                    // away.
                    m_dtpSmokeBeginTime.Focus();
                    // Returning true here is the signal that the save handler reads as "abort".
                    return true;
                }
            }
            // Same rule for drinking: 从不饮 needs no begin date, while 已戒 and 饮 do.
            if (m_rdbDrinkingYJ.Checked == true || m_rdbDrinkingY.Checked == true)
            {
                if (m_dtpDrinkingBeginTime.Text == "    年  月  日")
                {
                    MessageBox.Show("请选择饮酒开始时间。", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_dtpDrinkingBeginTime.Focus();
                    return true;
                }
            }
            // For the salty, sweet and greasy-food groups, 不喜欢 is exempt, and 一般 and 喜欢 require a
            // begin date.
            if (m_rdbKWPXYB.Checked == true || m_rdbKWPXXH.Checked == true)
            {
                if (m_dtpKWPXBeginTime.Text == "    年  月  日")
                {
                    MessageBox.Show("请选择口味偏咸开始时间。", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_dtpKWPXBeginTime.Focus();
                    return true;
                }
            }
            if (m_rdbKWPTYB.Checked == true || m_rdbKWPTXH.Checked == true)
            {
                if (m_dtpKWPTBeginTime.Text == "    年  月  日")
                {
                    MessageBox.Show("请选择口味偏甜开始时间。", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_dtpKWPTBeginTime.Focus();
                    return true;
                }
            }
            if (m_rdbXYNYB.Checked == true || m_rdbXYNXH.Checked == true)
            {
                if (m_dtpXYNBeginTime.Text == "    年  月  日")
                {
                    MessageBox.Show("请选择喜油腻或肥肉食品开始时间。", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_dtpXYNBeginTime.Focus();
                    return true;
                }
            }
            // Only m_rdbPSY triggers the check; checking m_rdbPSW needs no begin date.
            if (m_rdbPSY.Checked == true)
            {
                if (m_dtpPSBeginTime.Text == "    年  月  日")
                {
                    MessageBox.Show("请选择偏食开始时间。", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_dtpPSBeginTime.Focus();
                    return true;
                }
            }
            // Sleep duration and, next, sleep quality differ from the groups above: every one of
            // their three options requires a begin date.
            if (m_rdbSMSJ8.Checked == true || m_rdbSMSJ57.Checked == true || m_rdbSMSJ4.Checked == true)
            {
                if (m_dtpSMSJBeginTime.Text == "    年  月  日")
                {
                    MessageBox.Show("请选择睡眠时间开始时间。", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_dtpSMSJBeginTime.Focus();
                    return true;
                }
            }
            if (m_rdbSMZLH.Checked == true || m_rdbSMZLYB.Checked == true || m_rdbSMZLC.Checked == true)
            {
                if (m_dtpSMZLBeginTime.Text == "    年  月  日")
                {
                    MessageBox.Show("请选择睡眠质量开始时间。", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_dtpSMZLBeginTime.Focus();
                    return true;
                }
            }
            // Exercise follows the exempt-first-option pattern: 没有 needs no begin date, while 偶尔
            // and 经常 do.
            if (m_rdbTYDLOE.Checked == true || m_rdbTYDLJC.Checked == true)
            {
                if (m_dtpTYDLBeginTime.Text == "    年  月  日")
                {
                    MessageBox.Show("请选择体育锻炼开始时间。", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_dtpTYDLBeginTime.Focus();
                    return true;
                }
            }
            // Like the sleep groups, all three interest options require a begin date.
            if (m_rdbXXQQL.Checked == true || m_rdbXXQYB.Checked == true || m_rdbXXQLD.Checked == true)
            {
                if (m_dtpXXQBeginTime.Text == "    年  月  日")
                {
                    MessageBox.Show("请选择性兴趣开始时间。", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_dtpXXQBeginTime.Focus();
                    return true;
                }
            }
            // This group has no option buttons. Any non-whitespace text in the per-month box makes
            // the begin date required; for example, typing 4 with the begin date left blank stops
            // here with the message.
            if (!string.IsNullOrEmpty(m_txtXSHCY.Text.Trim()))
            {
                if (m_dtpXSHBeginTime.Text == "    年  月  日")
                {
                    MessageBox.Show("请选择性生活频率开始时间。", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_dtpXSHBeginTime.Focus();
                    return true;
                }
            }
            // Reached only when no group failed, and the save handler treats false as valid.
            return false;
        }
        /// <summary>
        /// 将页面的数据转换成VO数据类型
        /// </summary>
        /// <param name="p_lstVO">VO数据类型</param>
        internal void m_mthGetVoFromView(ref List<clsHabitRecord_VO> p_lstVO)
        {
            // A group yields a record only when one of its options is checked, so a group that was
            // left empty or cleared with a right click is absent from the list. Records are
            // appended in fixed group order to whatever the list already holds, and nothing is
            // removed. For example, with only 吸 under smoking and 5-7 under sleep duration
            // checked, two records are added, smoking first.
            if (m_rdbSmokeCBX.Checked == true || m_rdbSmokeYJ.Checked == true || m_rdbSmokeX.Checked == true)
            {
                clsHabitRecord_VO SmokeVO = new clsHabitRecord_VO();
                // m_strHabitTpye stores the group's caption and m_strHabitName stores the chosen
                // option's label, both as literal strings here, so editing the designer captions
                // does not change what is stored.
                SmokeVO.m_strHabitTpye = "吸烟";
                // The else-if chain works because the buttons share one group box, so at most one
                // of them is checked at a time.
                if (m_rdbSmokeCBX.Checked == true)
                    SmokeVO.m_strHabitName = "从不吸";
                else if (m_rdbSmokeYJ.Checked == true)
                    SmokeVO.m_strHabitName = "已戒";
                else if (m_rdbSmokeX.Checked == true)
                    SmokeVO.m_strHabitName = "吸";
                // Every record built in this method sets the quality field to 0.
                SmokeVO.m_intQuality_int = 0;
                // The begin date is stored as the raw masked text. For 从不吸 the validation did not
                // require a date, so this value can be the blank mask text.
                SmokeVO.m_strStartdate_dat = m_dtpSmokeBeginTime.Text;
                // A blank end date is replaced by the fixed string 0001-01-01, while a filled one
                // keeps the control's masked text, so the two cases are stored in different
                // formats.
                if (m_dtpSmokeEndTime.Text == "    年  月  日")
                    SmokeVO.m_strEnddate_dat = "0001-01-01";
                else
                    SmokeVO.m_strEnddate_dat = m_dtpSmokeEndTime.Text;
                // Smoking notes are trimmed before storing; the other groups store their remark
                // text exactly as typed.
                SmokeVO.m_strRemark_vchr = m_txtSmokeNotes.Text.Trim();
                p_lstVO.Add(SmokeVO);
            }
            if (m_rdbDrinkingCBY.Checked == true || m_rdbDrinkingYJ.Checked == true || m_rdbDrinkingY.Checked == true)
            {
                clsHabitRecord_VO DrinkingVO = new clsHabitRecord_VO();
                DrinkingVO.m_strHabitTpye = "饮酒";
                // Drinking maps 从不饮, 已戒 and 饮 one-to-one onto stored names, and the date and
                // remark handling matches smoking.
                if (m_rdbDrinkingCBY.Checked == true)
                    DrinkingVO.m_strHabitName = "从不饮";
                else if (m_rdbDrinkingYJ.Checked == true)
                    DrinkingVO.m_strHabitName = "已戒";
                else if (m_rdbDrinkingY.Checked == true)
                    DrinkingVO.m_strHabitName = "饮";
                DrinkingVO.m_intQuality_int = 0;
                DrinkingVO.m_strStartdate_dat = m_dtpDrinkingBeginTime.Text;
                if (m_dtpDrinkingEndTime.Text == "    年  月  日")
                    DrinkingVO.m_strEnddate_dat = "0001-01-01";
                else
                    DrinkingVO.m_strEnddate_dat = m_dtpDrinkingEndTime.Text;
                DrinkingVO.m_strRemark_vchr = m_txtDrinkingNotes.Text;
                p_lstVO.Add(DrinkingVO);
            }

            if (m_rdbKWPXBXH.Checked == true || m_rdbKWPXYB.Checked == true || m_rdbKWPXXH.Checked == true)
            {
                clsHabitRecord_VO KWPXVO = new clsHabitRecord_VO();
                KWPXVO.m_strHabitTpye = "口味偏咸";
                // Both flavour groups and the greasy-food group store 不喜欢, 一般 or 喜欢 under their
                // own type label.
                if (m_rdbKWPXBXH.Checked == true)
                    KWPXVO.m_strHabitName = "不喜欢";
                else if (m_rdbKWPXYB.Checked == true)
                    KWPXVO.m_strHabitName = "一般";
                else if (m_rdbKWPXXH.Checked == true)
                    KWPXVO.m_strHabitName = "喜欢";
                KWPXVO.m_intQuality_int = 0;
                KWPXVO.m_strStartdate_dat = m_dtpKWPXBeginTime.Text;
                if (m_dtpKWPXEndTime.Text == "    年  月  日")
                    KWPXVO.m_strEnddate_dat = "0001-01-01";
                else
                    KWPXVO.m_strEnddate_dat = m_dtpKWPXEndTime.Text;
                KWPXVO.m_strRemark_vchr = m_txtKWPXNotes.Text;
                p_lstVO.Add(KWPXVO);
            }
            if (m_rdbKWPTBXH.Checked == true || m_rdbKWPTYB.Checked == true || m_rdbKWPTXH.Checked == true)
            {
                clsHabitRecord_VO KWPTVO = new clsHabitRecord_VO();
                KWPTVO.m_strHabitTpye = "口味偏甜";
                if (m_rdbKWPTBXH.Checked == true)
                    KWPTVO.m_strHabitName = "不喜欢";
                else if (m_rdbKWPTYB.Checked == true)
                    KWPTVO.m_strHabitName = "一般";
                else if (m_rdbKWPTXH.Checked == true)
                    KWPTVO.m_strHabitName = "喜欢";
                KWPTVO.m_intQuality_int = 0;
                KWPTVO.m_strStartdate_dat = m_dtpKWPTBeginTime.Text;
                if (m_dtpKWPTEndTime.Text == "    年  月  日")
                    KWPTVO.m_strEnddate_dat = "0001-01-01";
                else
                    KWPTVO.m_strEnddate_dat = m_dtpKWPTEndTime.Text;
                KWPTVO.m_strRemark_vchr = m_txtKWPTNotes.Text;
                p_lstVO.Add(KWPTVO);
            }
            if (m_rdbXYNBXH.Checked == true || m_rdbXYNYB.Checked == true || m_rdbXYNXH.Checked == true)
            {
                clsHabitRecord_VO XYNVO = new clsHabitRecord_VO();
                XYNVO.m_strHabitTpye = "喜油腻或肥肉食品";
                if (m_rdbXYNBXH.Checked == true)
                    XYNVO.m_strHabitName = "不喜欢";
                else if (m_rdbXYNYB.Checked == true)
                    XYNVO.m_strHabitName = "一般";
                else if (m_rdbXYNXH.Checked == true)
                    XYNVO.m_strHabitName = "喜欢";
                XYNVO.m_intQuality_int = 0;
                XYNVO.m_strStartdate_dat = m_dtpXYNBeginTime.Text;
                if (m_dtpXYNEndTime.Text == "    年  月  日")
                    XYNVO.m_strEnddate_dat = "0001-01-01";
                else
                    XYNVO.m_strEnddate_dat = m_dtpXYNEndTime.Text;
                XYNVO.m_strRemark_vchr = m_txtXYNNotes.Text;
                p_lstVO.Add(XYNVO);
            }
            // This group has two options: m_rdbPSW is stored as 无 and m_rdbPSY as 有.
            if (m_rdbPSW.Checked == true || m_rdbPSY.Checked == true )
            {
                clsHabitRecord_VO PSVO = new clsHabitRecord_VO();
                PSVO.m_strHabitTpye = "偏食";
                if (m_rdbPSW.Checked == true)
                    PSVO.m_strHabitName = "无";
                else if (m_rdbPSY.Checked == true)
                    PSVO.m_strHabitName = "有";
                PSVO.m_intQuality_int = 0;
                PSVO.m_strStartdate_dat = m_dtpPSBeginTime.Text;
                if (m_dtpPSEndTime.Text == "    年  月  日")
                    PSVO.m_strEnddate_dat = "0001-01-01";
                else
                    PSVO.m_strEnddate_dat = m_dtpPSEndTime.Text;
                PSVO.m_strRemark_vchr = m_txtPSNotes.Text;
                p_lstVO.Add(PSVO);
            }

            if (m_rdbSMSJ8.Checked == true || m_rdbSMSJ57.Checked == true || m_rdbSMSJ4.Checked == true)
            {
                clsHabitRecord_VO SMSJVO = new clsHabitRecord_VO();
                // The sleep-duration type label includes the unit in parentheses, matching the
                // group box caption, and the names are the range labels ≥8, 5-7 and ≤4.
                SMSJVO.m_strHabitTpye = "睡眠时间(小时/天)";
                if (m_rdbSMSJ8.Checked == true)
                    SMSJVO.m_strHabitName = "≥8";
                else if (m_rdbSMSJ57.Checked == true)
                    SMSJVO.m_strHabitName = "5-7";
                else if (m_rdbSMSJ4.Checked == true)
                    SMSJVO.m_strHabitName = "≤4";
                SMSJVO.m_intQuality_int = 0;
                SMSJVO.m_strStartdate_dat = m_dtpSMSJBeginTime.Text;
                if (m_dtpSMSJEndTime.Text == "    年  月  日")
                    SMSJVO.m_strEnddate_dat = "0001-01-01";
                else
                    SMSJVO.m_strEnddate_dat = m_dtpSMSJEndTime.Text;
                SMSJVO.m_strRemark_vchr = m_txtSMSJNotes.Text;
                p_lstVO.Add(SMSJVO);
            }
            if (m_rdbSMZLH.Checked == true || m_rdbSMZLYB.Checked == true || m_rdbSMZLC.Checked == true)
            {
                clsHabitRecord_VO SMZLVO = new clsHabitRecord_VO();
                SMZLVO.m_strHabitTpye = "睡眠质量";
                if (m_rdbSMZLH.Checked == true)
                    SMZLVO.m_strHabitName = "好";
                else if (m_rdbSMZLYB.Checked == true)
                    SMZLVO.m_strHabitName = "一般";
                else if (m_rdbSMZLC.Checked == true)
                    SMZLVO.m_strHabitName = "差";
                SMZLVO.m_intQuality_int = 0;
                SMZLVO.m_strStartdate_dat = m_dtpSMZLBeginTime.Text;
                if (m_dtpSMZLEndTime.Text == "    年  月  日")
                    SMZLVO.m_strEnddate_dat = "0001-01-01";
                else
                    SMZLVO.m_strEnddate_dat = m_dtpSMZLEndTime.Text;
                SMZLVO.m_strRemark_vchr = m_txtSMZLNotes.Text;
                p_lstVO.Add(SMZLVO);
            }

            // For 经常, the stored name is a longer label than the button's text and carries the
            // frequency definition inside it.
            if (m_rdbTYDLMY.Checked == true || m_rdbTYDLOE.Checked == true || m_rdbTYDLJC.Checked == true)
            {
                clsHabitRecord_VO TYDLVO = new clsHabitRecord_VO();
                TYDLVO.m_strHabitTpye = "体育锻炼";
                if (m_rdbTYDLMY.Checked == true)
                    TYDLVO.m_strHabitName = "没有";
                else if (m_rdbTYDLOE.Checked == true)
                    TYDLVO.m_strHabitName = "偶尔";
                else if (m_rdbTYDLJC.Checked == true)
                    TYDLVO.m_strHabitName = "经常(3次周、半小时/次)";
                TYDLVO.m_intQuality_int = 0;
                TYDLVO.m_strStartdate_dat = m_dtpTYDLBeginTime.Text;
                if (m_dtpTYDLEndTime.Text == "    年  月  日")
                    TYDLVO.m_strEnddate_dat = "0001-01-01";
                else
                    TYDLVO.m_strEnddate_dat = m_dtpTYDLEndTime.Text;
                TYDLVO.m_strRemark_vchr = m_txtTYDLNotes.Text;
                p_lstVO.Add(TYDLVO);
            }
            if (m_rdbXXQQL.Checked == true || m_rdbXXQYB.Checked == true || m_rdbXXQLD.Checked == true)
            {
                clsHabitRecord_VO XXQVO = new clsHabitRecord_VO();
                XXQVO.m_strHabitTpye = "性兴趣";
                if (m_rdbXXQQL.Checked == true)
                    XXQVO.m_strHabitName = "强烈";
                else if (m_rdbXXQYB.Checked == true)
                    XXQVO.m_strHabitName = "一般";
                else if (m_rdbXXQLD.Checked == true)
                    XXQVO.m_strHabitName = "冷淡";
                XXQVO.m_intQuality_int = 0;
                XXQVO.m_strStartdate_dat = m_dtpXXQBeginTime.Text;
                if (m_dtpXXQEndTime.Text == "    年  月  日")
                    XXQVO.m_strEnddate_dat = "0001-01-01";
                else
                    XXQVO.m_strEnddate_dat = m_dtpXXQEndTime.Text;
                XXQVO.m_strRemark_vchr = m_txtXXQNotes.Text;
                p_lstVO.Add(XXQVO);
            }
            // The record's name is the frequency text exactly as typed, with no trimming or
            // numeric check applied here.
            if (!string.IsNullOrEmpty(m_txtXSHCY.Text))
            {
                clsHabitRecord_VO XSHVO = new clsHabitRecord_VO();
                XSHVO.m_strHabitTpye =  "性生活频率";
                XSHVO.m_strHabitName = m_txtXSHCY.Text;
                XSHVO.m_intQuality_int = 0;
                XSHVO.m_strStartdate_dat = m_dtpXSHBeginTime.Text;
                if (m_dtpXSHEndTime.Text == "    年  月  日")
                    XSHVO.m_strEnddate_dat = "0001-01-01";
                else
                    XSHVO.m_strEnddate_dat = m_dtpXSHEndTime.Text;
                XSHVO.m_strRemark_vchr = m_txtXSHNotes.Text;
                // This is the last possible record, so the list grows by between zero and eleven
                // entries per call.
                p_lstVO.Add(XSHVO);
            }
        }


        /// <summary>
        /// Recursively walks a container's children. It skips unnamed controls unless they are
        /// TabPages, and it also skips controls whose type is named ctlTimePicker,
        /// ctlPaintContainer or DataGrid. Option buttons get the right-click handler, and every
        /// other control is searched in turn, which is how the buttons inside each group box are
        /// reached.
        /// </summary>
        protected void m_mthSetRichTemplateInContainer(Control p_ctlContainer)
        {
            foreach (Control p_ctlChild in p_ctlContainer.Controls)
            {
                // The skip test compares the short type Name, but the switch below compares the
                // FullName.
                if ((p_ctlChild.Name == "" && p_ctlChild.GetType().FullName != "System.Windows.Forms.TabPage")
                    || p_ctlChild.GetType().Name == "ctlTimePicker" || p_ctlChild.GetType().Name == "ctlPaintContainer"
                    || p_ctlChild.GetType().Name == "DataGrid")
                    continue;

                switch (p_ctlChild.GetType().FullName)
                {
                    // Matching on the exact full type name means a class derived from RadioButton
                    // is not hooked; it falls to the default branch, and only its children are
                    // searched.
                    case "System.Windows.Forms.RadioButton":
                        // Each call adds another handler, so running this twice on the same
                        // container would attach the handler twice; the second run would only
                        // uncheck the button again.
                        p_ctlChild.MouseDown += new MouseEventHandler(m_rdbButton_MouseDown);
                        break;
                    default:
                        // Recursion depth follows the nesting depth of the controls, here form,
                        // then group box, then child.
                        m_mthSetRichTemplateInContainer(p_ctlChild);
                        break;
                }             
            }
        }

        /// <summary>
        /// 单选按钮鼠标按下事件（右键取消选中）
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        private void m_rdbButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button clears a choice, and a left click keeps the normal select
            // behaviour. A cleared group has nothing checked, so m_mthCheckedNotNull skips its
            // date check and m_mthGetVoFromView adds no record for it.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                ((RadioButton)sender).Checked = false;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not from finalization. The
            // date boxes were constructed with this.components passed in.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Base disposal runs in both cases, so the form's own resources and child controls are
            // still released.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {


            this.components = new System.ComponentModel.Container();

            this.m_gboSmoke = new System.Windows.Forms.GroupBox();
            this.m_txtSmokeNotes = new System.Windows.Forms.TextBox();
            this.m_lbSmokeNotes = new System.Windows.Forms.Label();
            this.m_dtpSmokeEndTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_lbSmokeEndTime = new System.Windows.Forms.Label();
            this.m_lbSmokeBeginTime = new System.Windows.Forms.Label();
            this.m_dtpSmokeBeginTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_rdbSmokeX = new System.Windows.Forms.RadioButton();
            this.m_rdbSmokeYJ = new System.Windows.Forms.RadioButton();
            this.m_rdbSmokeCBX = new System.Windows.Forms.RadioButton();
            this.m_gboDrinking = new System.Windows.Forms.GroupBox();
            this.m_txtDrinkingNotes = new System.Windows.Forms.TextBox();
            this.m_dtpDrinkingEndTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpDrinkingBeginTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_lbDrinkingNotes = new System.Windows.Forms.Label();
            this.m_lbDrinkingEndTime = new System.Windows.Forms.Label();
            this.m_lbDrinkingBeginTime = new System.Windows.Forms.Label();
            this.m_rdbDrinkingY = new System.Windows.Forms.RadioButton();
            this.m_rdbDrinkingYJ = new System.Windows.Forms.RadioButton();
            this.m_rdbDrinkingCBY = new System.Windows.Forms.RadioButton();
            this.m_gboKWPX = new System.Windows.Forms.GroupBox();
            this.m_txtKWPXNotes = new System.Windows.Forms.TextBox();
            this.m_dtpKWPXEndTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpKWPXBeginTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_lbKWPXNotes = new System.Windows.Forms.Label();
            this.m_lbKWPXEndTime = new System.Windows.Forms.Label();
            this.m_lbKWPXBeginTime = new System.Windows.Forms.Label();
            this.m_rdbKWPXXH = new System.Windows.Forms.RadioButton();
            this.m_rdbKWPXYB = new System.Windows.Forms.RadioButton();
            this.m_rdbKWPXBXH = new System.Windows.Forms.RadioButton();
            this.m_gboKWPT = new System.Windows.Forms.GroupBox();
            this.m_txtKWPTNotes = new System.Windows.Forms.TextBox();
            this.m_lbKWPTNotes = new System.Windows.Forms.Label();
            this.m_dtpKWPTEndTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_lbKWPTEndTime = new System.Windows.Forms.Label();
            this.m_lbKWPTBeginTime = new System.Windows.Forms.Label();
            this.m_dtpKWPTBeginTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_rdbKWPTXH = new System.Windows.Forms.RadioButton();
            this.m_rdbKWPTYB = new System.Windows.Forms.RadioButton();
            this.m_rdbKWPTBXH = new System.Windows.Forms.RadioButton();
            this.m_gboXYN = new System.Windows.Forms.GroupBox();
            this.m_txtXYNNotes = new System.Windows.Forms.TextBox();
            this.m_lbXYNNotes = new System.Windows.Forms.Label();
            this.m_dtpXYNEndTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_lbXYNEndTime = new System.Windows.Forms.Label();
            this.m_lbXYNBeginTime = new System.Windows.Forms.Label();
            this.m_dtpXYNBeginTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_rdbXYNXH = new System.Windows.Forms.RadioButton();
            this.m_rdbXYNYB = new System.Windows.Forms.RadioButton();
            this.m_rdbXYNBXH = new System.Windows.Forms.RadioButton();
            this.m_gboPS = new System.Windows.Forms.GroupBox();
            this.m_txtPSNotes = new System.Windows.Forms.TextBox();
            this.m_lbPSNotes = new System.Windows.Forms.Label();
            this.m_dtpPSEndTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_lbPSEndTime = new System.Windows.Forms.Label();
            this.m_lbPSBeginTime = new System.Windows.Forms.Label();
            this.m_dtpPSBeginTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_rdbPSY = new System.Windows.Forms.RadioButton();
            this.m_rdbPSW = new System.Windows.Forms.RadioButton();
            this.m_gboSMSJ = new System.Windows.Forms.GroupBox();
            this.m_txtSMSJNotes = new System.Windows.Forms.TextBox();
            this.m_lbSMSJNotes = new System.Windows.Forms.Label();
            this.m_dtpSMSJEndTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_lbSMSJEndTime = new System.Windows.Forms.Label();
            this.m_lbSMSJBeginTime = new System.Windows.Forms.Label();
            this.m_dtpSMSJBeginTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_rdbSMSJ4 = new System.Windows.Forms.RadioButton();
            this.m_rdbSMSJ57 = new System.Windows.Forms.RadioButton();
            this.m_rdbSMSJ8 = new System.Windows.Forms.RadioButton();
            this.m_gboSMZL = new System.Windows.Forms.GroupBox();
            this.m_txtSMZLNotes = new System.Windows.Forms.TextBox();
            this.m_lbSMZLNotes = new System.Windows.Forms.Label();
            this.m_dtpSMZLEndTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_lbSMZLEndTime = new System.Windows.Forms.Label();
            this.m_lbSMZLBeginTime = new System.Windows.Forms.Label();
            this.m_dtpSMZLBeginTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_rdbSMZLC = new System.Windows.Forms.RadioButton();
            this.m_rdbSMZLYB = new System.Windows.Forms.RadioButton();
            this.m_rdbSMZLH = new System.Windows.Forms.RadioButton();
            this.m_gboTYDL = new System.Windows.Forms.GroupBox();
            this.m_txtTYDLNotes = new System.Windows.Forms.TextBox();
            this.m_lbTYDLNotes = new System.Windows.Forms.Label();
            this.m_dtpTYDLEndTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_lbTYDLEndTime = new System.Windows.Forms.Label();
            this.m_lbTYDLBeginTime = new System.Windows.Forms.Label();
            this.m_dtpTYDLBeginTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_rdbTYDLJC = new System.Windows.Forms.RadioButton();
            this.m_rdbTYDLOE = new System.Windows.Forms.RadioButton();
            this.m_rdbTYDLMY = new System.Windows.Forms.RadioButton();
            this.m_gboXXQ = new System.Windows.Forms.GroupBox();
            this.m_txtXXQNotes = new System.Windows.Forms.TextBox();
            this.m_lbXXQNotes = new System.Windows.Forms.Label();
            this.m_dtpXXQEndTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_lbXXQEndTime = new System.Windows.Forms.Label();
            this.m_lbXXQBeginTime = new System.Windows.Forms.Label();
            this.m_dtpXXQBeginTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_rdbXXQLD = new System.Windows.Forms.RadioButton();
            this.m_rdbXXQYB = new System.Windows.Forms.RadioButton();
            this.m_rdbXXQQL = new System.Windows.Forms.RadioButton();
            this.m_gboXSH = new System.Windows.Forms.GroupBox();
            this.m_txtXSHCY = new System.Windows.Forms.TextBox();
            this.m_lbXSHCY = new System.Windows.Forms.Label();
            this.m_txtXSHNotes = new System.Windows.Forms.TextBox();
            this.m_lbXSHNotes = new System.Windows.Forms.Label();
            this.m_dtpXSHEndTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_lbXSHEndTime = new System.Windows.Forms.Label();
            this.m_lbXSHBeginTime = new System.Windows.Forms.Label();
            this.m_dtpXSHBeginTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_btnSave = new System.Windows.Forms.Button();
            this.m_btnReturn = new System.Windows.Forms.Button();
            this.m_gboSmoke.SuspendLayout();
            this.m_gboDrinking.SuspendLayout();
            this.m_gboKWPX.SuspendLayout();
            this.m_gboKWPT.SuspendLayout();
            this.m_gboXYN.SuspendLayout();
            this.m_gboPS.SuspendLayout();
            this.m_gboSMSJ.SuspendLayout();
            this.m_gboSMZL.SuspendLayout();
            this.m_gboTYDL.SuspendLayout();
            this.m_gboXXQ.SuspendLayout();
            this.m_gboXSH.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gboSmoke
            // 
            this.m_gboSmoke.Controls.Add(this.m_txtSmokeNotes);
            this.m_gboSmoke.Controls.Add(this.m_lbSmokeNotes);
            this.m_gboSmoke.Controls.Add(this.m_dtpSmokeEndTime);
            this.m_gboSmoke.Controls.Add(this.m_lbSmokeEndTime);
            this.m_gboSmoke.Controls.Add(this.m_lbSmokeBeginTime);
            this.m_gboSmoke.Controls.Add(this.m_dtpSmokeBeginTime);
            this.m_gboSmoke.Controls.Add(this.m_rdbSmokeX);
            this.m_gboSmoke.Controls.Add(this.m_rdbSmokeYJ);
            this.m_gboSmoke.Controls.Add(this.m_rdbSmokeCBX);
            this.m_gboSmoke.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_gboSmoke.Location = new System.Drawing.Point(12, 12);
            this.m_gboSmoke.Name = "m_gboSmoke";
            this.m_gboSmoke.Size = new System.Drawing.Size(215, 126);
            this.m_gboSmoke.TabIndex = 0;
            this.m_gboSmoke.TabStop = false;
            this.m_gboSmoke.Text = "吸烟";
            // 
            // m_txtSmokeNotes
            // 
            this.m_txtSmokeNotes.Location = new System.Drawing.Point(79, 98);
            this.m_txtSmokeNotes.Name = "m_txtSmokeNotes";
            this.m_txtSmokeNotes.Size = new System.Drawing.Size(124, 23);
            this.m_txtSmokeNotes.TabIndex = 5;
            // 
            // m_lbSmokeNotes
            // 
            this.m_lbSmokeNotes.AutoSize = true;
            this.m_lbSmokeNotes.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbSmokeNotes.Location = new System.Drawing.Point(6, 102);
            this.m_lbSmokeNotes.Name = "m_lbSmokeNotes";
            this.m_lbSmokeNotes.Size = new System.Drawing.Size(70, 14);
            this.m_lbSmokeNotes.TabIndex = 20;
            this.m_lbSmokeNotes.Text = "备    注:";
            // 
            // m_dtpSmokeEndTime
            // 
            this.m_dtpSmokeEndTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpSmokeEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpSmokeEndTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpSmokeEndTime.Location = new System.Drawing.Point(79, 72);
            this.m_dtpSmokeEndTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpSmokeEndTime.Mask = "0000年90月90日";
            this.m_dtpSmokeEndTime.Name = "m_dtpSmokeEndTime";
            this.m_dtpSmokeEndTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpSmokeEndTime.TabIndex = 4;
            this.m_dtpSmokeEndTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_lbSmokeEndTime
            // 
            this.m_lbSmokeEndTime.AutoSize = true;
            this.m_lbSmokeEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbSmokeEndTime.Location = new System.Drawing.Point(6, 75);
            this.m_lbSmokeEndTime.Name = "m_lbSmokeEndTime";
            this.m_lbSmokeEndTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbSmokeEndTime.TabIndex = 18;
            this.m_lbSmokeEndTime.Text = "结束时间:";
            // 
            // m_lbSmokeBeginTime
            // 
            this.m_lbSmokeBeginTime.AutoSize = true;
            this.m_lbSmokeBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbSmokeBeginTime.Location = new System.Drawing.Point(6, 49);
            this.m_lbSmokeBeginTime.Name = "m_lbSmokeBeginTime";
            this.m_lbSmokeBeginTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbSmokeBeginTime.TabIndex = 17;
            this.m_lbSmokeBeginTime.Text = "开始时间:";
            // 
            // m_dtpSmokeBeginTime
            // 
            this.m_dtpSmokeBeginTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpSmokeBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpSmokeBeginTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpSmokeBeginTime.Location = new System.Drawing.Point(79, 46);
            this.m_dtpSmokeBeginTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpSmokeBeginTime.Mask = "0000年90月90日";
            this.m_dtpSmokeBeginTime.Name = "m_dtpSmokeBeginTime";
            this.m_dtpSmokeBeginTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpSmokeBeginTime.TabIndex = 3;
            this.m_dtpSmokeBeginTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_rdbSmokeX
            // 
            this.m_rdbSmokeX.AutoSize = true;
            this.m_rdbSmokeX.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbSmokeX.Location = new System.Drawing.Point(138, 20);
            this.m_rdbSmokeX.Name = "m_rdbSmokeX";
            this.m_rdbSmokeX.Size = new System.Drawing.Size(39, 18);
            this.m_rdbSmokeX.TabIndex = 2;
            this.m_rdbSmokeX.TabStop = true;
            this.m_rdbSmokeX.Text = "吸";
            this.m_rdbSmokeX.UseVisualStyleBackColor = true;
            // 
            // m_rdbSmokeYJ
            // 
            this.m_rdbSmokeYJ.AutoSize = true;
            this.m_rdbSmokeYJ.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbSmokeYJ.Location = new System.Drawing.Point(79, 20);
            this.m_rdbSmokeYJ.Name = "m_rdbSmokeYJ";
            this.m_rdbSmokeYJ.Size = new System.Drawing.Size(53, 18);
            this.m_rdbSmokeYJ.TabIndex = 1;
            this.m_rdbSmokeYJ.TabStop = true;
            this.m_rdbSmokeYJ.Text = "已戒";
            this.m_rdbSmokeYJ.UseVisualStyleBackColor = true;
            // 
            // m_rdbSmokeCBX
            // 
            this.m_rdbSmokeCBX.AutoSize = true;
            this.m_rdbSmokeCBX.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbSmokeCBX.Location = new System.Drawing.Point(6, 20);
            this.m_rdbSmokeCBX.Name = "m_rdbSmokeCBX";
            this.m_rdbSmokeCBX.Size = new System.Drawing.Size(67, 18);
            this.m_rdbSmokeCBX.TabIndex = 0;
            this.m_rdbSmokeCBX.TabStop = true;
            this.m_rdbSmokeCBX.Text = "从不吸";
            this.m_rdbSmokeCBX.UseVisualStyleBackColor = true;
            // 
            // m_gboDrinking
            // 
            this.m_gboDrinking.Controls.Add(this.m_txtDrinkingNotes);
            this.m_gboDrinking.Controls.Add(this.m_dtpDrinkingEndTime);
            this.m_gboDrinking.Controls.Add(this.m_dtpDrinkingBeginTime);
            this.m_gboDrinking.Controls.Add(this.m_lbDrinkingNotes);
            this.m_gboDrinking.Controls.Add(this.m_lbDrinkingEndTime);
            this.m_gboDrinking.Controls.Add(this.m_lbDrinkingBeginTime);
            this.m_gboDrinking.Controls.Add(this.m_rdbDrinkingY);
            this.m_gboDrinking.Controls.Add(this.m_rdbDrinkingYJ);
            this.m_gboDrinking.Controls.Add(this.m_rdbDrinkingCBY);
            this.m_gboDrinking.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_gboDrinking.Location = new System.Drawing.Point(237, 13);
            this.m_gboDrinking.Name = "m_gboDrinking";
            this.m_gboDrinking.Size = new System.Drawing.Size(215, 126);
            this.m_gboDrinking.TabIndex = 1;
            this.m_gboDrinking.TabStop = false;
            this.m_gboDrinking.Text = "饮酒";
            // 
            // m_txtDrinkingNotes
            // 
            this.m_txtDrinkingNotes.Location = new System.Drawing.Point(79, 98);
            this.m_txtDrinkingNotes.Name = "m_txtDrinkingNotes";
            this.m_txtDrinkingNotes.Size = new System.Drawing.Size(124, 23);
            this.m_txtDrinkingNotes.TabIndex = 5;
            // 
            // m_dtpDrinkingEndTime
            // 
            this.m_dtpDrinkingEndTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpDrinkingEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpDrinkingEndTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpDrinkingEndTime.Location = new System.Drawing.Point(79, 72);
            this.m_dtpDrinkingEndTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpDrinkingEndTime.Mask = "0000年90月90日";
            this.m_dtpDrinkingEndTime.Name = "m_dtpDrinkingEndTime";
            this.m_dtpDrinkingEndTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpDrinkingEndTime.TabIndex = 4;
            this.m_dtpDrinkingEndTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpDrinkingBeginTime
            // 
            this.m_dtpDrinkingBeginTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpDrinkingBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpDrinkingBeginTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpDrinkingBeginTime.Location = new System.Drawing.Point(79, 46);
            this.m_dtpDrinkingBeginTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpDrinkingBeginTime.Mask = "0000年90月90日";
            this.m_dtpDrinkingBeginTime.Name = "m_dtpDrinkingBeginTime";
            this.m_dtpDrinkingBeginTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpDrinkingBeginTime.TabIndex = 3;
            this.m_dtpDrinkingBeginTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_lbDrinkingNotes
            // 
            this.m_lbDrinkingNotes.AutoSize = true;
            this.m_lbDrinkingNotes.Location = new System.Drawing.Point(6, 102);
            this.m_lbDrinkingNotes.Name = "m_lbDrinkingNotes";
            this.m_lbDrinkingNotes.Size = new System.Drawing.Size(70, 14);
            this.m_lbDrinkingNotes.TabIndex = 5;
            this.m_lbDrinkingNotes.Text = "备    注:";
            // 
            // m_lbDrinkingEndTime
            // 
            this.m_lbDrinkingEndTime.AutoSize = true;
            this.m_lbDrinkingEndTime.Location = new System.Drawing.Point(6, 75);
            this.m_lbDrinkingEndTime.Name = "m_lbDrinkingEndTime";
            this.m_lbDrinkingEndTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbDrinkingEndTime.TabIndex = 4;
            this.m_lbDrinkingEndTime.Text = "结束时间:";
            // 
            // m_lbDrinkingBeginTime
            // 
            this.m_lbDrinkingBeginTime.AutoSize = true;
            this.m_lbDrinkingBeginTime.Location = new System.Drawing.Point(6, 49);
            this.m_lbDrinkingBeginTime.Name = "m_lbDrinkingBeginTime";
            this.m_lbDrinkingBeginTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbDrinkingBeginTime.TabIndex = 3;
            this.m_lbDrinkingBeginTime.Text = "开始时间:";
            // 
            // m_rdbDrinkingY
            // 
            this.m_rdbDrinkingY.AutoSize = true;
            this.m_rdbDrinkingY.Location = new System.Drawing.Point(138, 20);
            this.m_rdbDrinkingY.Name = "m_rdbDrinkingY";
            this.m_rdbDrinkingY.Size = new System.Drawing.Size(39, 18);
            this.m_rdbDrinkingY.TabIndex = 2;
            this.m_rdbDrinkingY.TabStop = true;
            this.m_rdbDrinkingY.Text = "饮";
            this.m_rdbDrinkingY.UseVisualStyleBackColor = true;
            // 
            // m_rdbDrinkingYJ
            // 
            this.m_rdbDrinkingYJ.AutoSize = true;
            this.m_rdbDrinkingYJ.Location = new System.Drawing.Point(79, 19);
            this.m_rdbDrinkingYJ.Name = "m_rdbDrinkingYJ";
            this.m_rdbDrinkingYJ.Size = new System.Drawing.Size(53, 18);
            this.m_rdbDrinkingYJ.TabIndex = 1;
            this.m_rdbDrinkingYJ.TabStop = true;
            this.m_rdbDrinkingYJ.Text = "已戒";
            this.m_rdbDrinkingYJ.UseVisualStyleBackColor = true;
            // 
            // m_rdbDrinkingCBY
            // 
            this.m_rdbDrinkingCBY.AutoSize = true;
            this.m_rdbDrinkingCBY.Location = new System.Drawing.Point(6, 19);
            this.m_rdbDrinkingCBY.Name = "m_rdbDrinkingCBY";
            this.m_rdbDrinkingCBY.Size = new System.Drawing.Size(67, 18);
            this.m_rdbDrinkingCBY.TabIndex = 0;
            this.m_rdbDrinkingCBY.TabStop = true;
            this.m_rdbDrinkingCBY.Text = "从不饮";
            this.m_rdbDrinkingCBY.UseVisualStyleBackColor = true;
            // 
            // m_gboKWPX
            // 
            this.m_gboKWPX.Controls.Add(this.m_txtKWPXNotes);
            this.m_gboKWPX.Controls.Add(this.m_dtpKWPXEndTime);
            this.m_gboKWPX.Controls.Add(this.m_dtpKWPXBeginTime);
            this.m_gboKWPX.Controls.Add(this.m_lbKWPXNotes);
            this.m_gboKWPX.Controls.Add(this.m_lbKWPXEndTime);
            this.m_gboKWPX.Controls.Add(this.m_lbKWPXBeginTime);
            this.m_gboKWPX.Controls.Add(this.m_rdbKWPXXH);
            this.m_gboKWPX.Controls.Add(this.m_rdbKWPXYB);
            this.m_gboKWPX.Controls.Add(this.m_rdbKWPXBXH);
            this.m_gboKWPX.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_gboKWPX.Location = new System.Drawing.Point(463, 13);
            this.m_gboKWPX.Name = "m_gboKWPX";
            this.m_gboKWPX.Size = new System.Drawing.Size(215, 126);
            this.m_gboKWPX.TabIndex = 2;
            this.m_gboKWPX.TabStop = false;
            this.m_gboKWPX.Text = "口味偏咸";
            // 
            // m_txtKWPXNotes
            // 
            this.m_txtKWPXNotes.Location = new System.Drawing.Point(79, 98);
            this.m_txtKWPXNotes.Name = "m_txtKWPXNotes";
            this.m_txtKWPXNotes.Size = new System.Drawing.Size(124, 23);
            this.m_txtKWPXNotes.TabIndex = 5;
            // 
            // m_dtpKWPXEndTime
            // 
            this.m_dtpKWPXEndTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpKWPXEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpKWPXEndTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpKWPXEndTime.Location = new System.Drawing.Point(79, 72);
            this.m_dtpKWPXEndTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpKWPXEndTime.Mask = "0000年90月90日";
            this.m_dtpKWPXEndTime.Name = "m_dtpKWPXEndTime";
            this.m_dtpKWPXEndTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpKWPXEndTime.TabIndex = 4;
            this.m_dtpKWPXEndTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpKWPXBeginTime
            // 
            this.m_dtpKWPXBeginTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpKWPXBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpKWPXBeginTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpKWPXBeginTime.Location = new System.Drawing.Point(79, 46);
            this.m_dtpKWPXBeginTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpKWPXBeginTime.Mask = "0000年90月90日";
            this.m_dtpKWPXBeginTime.Name = "m_dtpKWPXBeginTime";
            this.m_dtpKWPXBeginTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpKWPXBeginTime.TabIndex = 3;
            this.m_dtpKWPXBeginTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_lbKWPXNotes
            // 
            this.m_lbKWPXNotes.AutoSize = true;
            this.m_lbKWPXNotes.Location = new System.Drawing.Point(6, 102);
            this.m_lbKWPXNotes.Name = "m_lbKWPXNotes";
            this.m_lbKWPXNotes.Size = new System.Drawing.Size(70, 14);
            this.m_lbKWPXNotes.TabIndex = 25;
            this.m_lbKWPXNotes.Text = "备    注:";
            // 
            // m_lbKWPXEndTime
            // 
            this.m_lbKWPXEndTime.AutoSize = true;
            this.m_lbKWPXEndTime.Location = new System.Drawing.Point(6, 75);
            this.m_lbKWPXEndTime.Name = "m_lbKWPXEndTime";
            this.m_lbKWPXEndTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbKWPXEndTime.TabIndex = 24;
            this.m_lbKWPXEndTime.Text = "结束时间:";
            // 
            // m_lbKWPXBeginTime
            // 
            this.m_lbKWPXBeginTime.AutoSize = true;
            this.m_lbKWPXBeginTime.Location = new System.Drawing.Point(6, 49);
            this.m_lbKWPXBeginTime.Name = "m_lbKWPXBeginTime";
            this.m_lbKWPXBeginTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbKWPXBeginTime.TabIndex = 23;
            this.m_lbKWPXBeginTime.Text = "开始时间:";
            // 
            // m_rdbKWPXXH
            // 
            this.m_rdbKWPXXH.AutoSize = true;
            this.m_rdbKWPXXH.Location = new System.Drawing.Point(138, 20);
            this.m_rdbKWPXXH.Name = "m_rdbKWPXXH";
            this.m_rdbKWPXXH.Size = new System.Drawing.Size(53, 18);
            this.m_rdbKWPXXH.TabIndex = 2;
            this.m_rdbKWPXXH.TabStop = true;
            this.m_rdbKWPXXH.Text = "喜欢";
            this.m_rdbKWPXXH.UseVisualStyleBackColor = true;
            // 
            // m_rdbKWPXYB
            // 
            this.m_rdbKWPXYB.AutoSize = true;
            this.m_rdbKWPXYB.Location = new System.Drawing.Point(79, 19);
            this.m_rdbKWPXYB.Name = "m_rdbKWPXYB";
            this.m_rdbKWPXYB.Size = new System.Drawing.Size(53, 18);
            this.m_rdbKWPXYB.TabIndex = 1;
            this.m_rdbKWPXYB.TabStop = true;
            this.m_rdbKWPXYB.Text = "一般";
            this.m_rdbKWPXYB.UseVisualStyleBackColor = true;
            // 
            // m_rdbKWPXBXH
            // 
            this.m_rdbKWPXBXH.AutoSize = true;
            this.m_rdbKWPXBXH.Location = new System.Drawing.Point(6, 19);
            this.m_rdbKWPXBXH.Name = "m_rdbKWPXBXH";
            this.m_rdbKWPXBXH.Size = new System.Drawing.Size(67, 18);
            this.m_rdbKWPXBXH.TabIndex = 0;
            this.m_rdbKWPXBXH.TabStop = true;
            this.m_rdbKWPXBXH.Text = "不喜欢";
            this.m_rdbKWPXBXH.UseVisualStyleBackColor = true;
            // 
            // m_gboKWPT
            // 
            this.m_gboKWPT.Controls.Add(this.m_txtKWPTNotes);
            this.m_gboKWPT.Controls.Add(this.m_lbKWPTNotes);
            this.m_gboKWPT.Controls.Add(this.m_dtpKWPTEndTime);
            this.m_gboKWPT.Controls.Add(this.m_lbKWPTEndTime);
            this.m_gboKWPT.Controls.Add(this.m_lbKWPTBeginTime);
            this.m_gboKWPT.Controls.Add(this.m_dtpKWPTBeginTime);
            this.m_gboKWPT.Controls.Add(this.m_rdbKWPTXH);
            this.m_gboKWPT.Controls.Add(this.m_rdbKWPTYB);
            this.m_gboKWPT.Controls.Add(this.m_rdbKWPTBXH);
            this.m_gboKWPT.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_gboKWPT.Location = new System.Drawing.Point(12, 145);
            this.m_gboKWPT.Name = "m_gboKWPT";
            this.m_gboKWPT.Size = new System.Drawing.Size(215, 126);
            this.m_gboKWPT.TabIndex = 3;
            this.m_gboKWPT.TabStop = false;
            this.m_gboKWPT.Text = "口味偏甜";
            // 
            // m_txtKWPTNotes
            // 
            this.m_txtKWPTNotes.Location = new System.Drawing.Point(79, 98);
            this.m_txtKWPTNotes.Name = "m_txtKWPTNotes";
            this.m_txtKWPTNotes.Size = new System.Drawing.Size(124, 23);
            this.m_txtKWPTNotes.TabIndex = 5;
            // 
            // m_lbKWPTNotes
            // 
            this.m_lbKWPTNotes.AutoSize = true;
            this.m_lbKWPTNotes.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbKWPTNotes.Location = new System.Drawing.Point(6, 102);
            this.m_lbKWPTNotes.Name = "m_lbKWPTNotes";
            this.m_lbKWPTNotes.Size = new System.Drawing.Size(70, 14);
            this.m_lbKWPTNotes.TabIndex = 20;
            this.m_lbKWPTNotes.Text = "备    注:";
            // 
            // m_dtpKWPTEndTime
            // 
            this.m_dtpKWPTEndTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpKWPTEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpKWPTEndTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpKWPTEndTime.Location = new System.Drawing.Point(79, 72);
            this.m_dtpKWPTEndTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpKWPTEndTime.Mask = "0000年90月90日";
            this.m_dtpKWPTEndTime.Name = "m_dtpKWPTEndTime";
            this.m_dtpKWPTEndTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpKWPTEndTime.TabIndex = 4;
            this.m_dtpKWPTEndTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_lbKWPTEndTime
            // 
            this.m_lbKWPTEndTime.AutoSize = true;
            this.m_lbKWPTEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbKWPTEndTime.Location = new System.Drawing.Point(6, 75);
            this.m_lbKWPTEndTime.Name = "m_lbKWPTEndTime";
            this.m_lbKWPTEndTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbKWPTEndTime.TabIndex = 18;
            this.m_lbKWPTEndTime.Text = "结束时间:";
            // 
            // m_lbKWPTBeginTime
            // 
            this.m_lbKWPTBeginTime.AutoSize = true;
            this.m_lbKWPTBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbKWPTBeginTime.Location = new System.Drawing.Point(6, 49);
            this.m_lbKWPTBeginTime.Name = "m_lbKWPTBeginTime";
            this.m_lbKWPTBeginTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbKWPTBeginTime.TabIndex = 17;
            this.m_lbKWPTBeginTime.Text = "开始时间:";
            // 
            // m_dtpKWPTBeginTime
            // 
            this.m_dtpKWPTBeginTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpKWPTBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpKWPTBeginTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpKWPTBeginTime.Location = new System.Drawing.Point(79, 46);
            this.m_dtpKWPTBeginTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpKWPTBeginTime.Mask = "0000年90月90日";
            this.m_dtpKWPTBeginTime.Name = "m_dtpKWPTBeginTime";
            this.m_dtpKWPTBeginTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpKWPTBeginTime.TabIndex = 3;
            this.m_dtpKWPTBeginTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_rdbKWPTXH
            // 
            this.m_rdbKWPTXH.AutoSize = true;
            this.m_rdbKWPTXH.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbKWPTXH.Location = new System.Drawing.Point(138, 20);
            this.m_rdbKWPTXH.Name = "m_rdbKWPTXH";
            this.m_rdbKWPTXH.Size = new System.Drawing.Size(53, 18);
            this.m_rdbKWPTXH.TabIndex = 2;
            this.m_rdbKWPTXH.TabStop = true;
            this.m_rdbKWPTXH.Text = "喜欢";
            this.m_rdbKWPTXH.UseVisualStyleBackColor = true;
            // 
            // m_rdbKWPTYB
            // 
            this.m_rdbKWPTYB.AutoSize = true;
            this.m_rdbKWPTYB.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbKWPTYB.Location = new System.Drawing.Point(79, 20);
            this.m_rdbKWPTYB.Name = "m_rdbKWPTYB";
            this.m_rdbKWPTYB.Size = new System.Drawing.Size(53, 18);
            this.m_rdbKWPTYB.TabIndex = 1;
            this.m_rdbKWPTYB.TabStop = true;
            this.m_rdbKWPTYB.Text = "一般";
            this.m_rdbKWPTYB.UseVisualStyleBackColor = true;
            // 
            // m_rdbKWPTBXH
            // 
            this.m_rdbKWPTBXH.AutoSize = true;
            this.m_rdbKWPTBXH.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbKWPTBXH.Location = new System.Drawing.Point(6, 20);
            this.m_rdbKWPTBXH.Name = "m_rdbKWPTBXH";
            this.m_rdbKWPTBXH.Size = new System.Drawing.Size(67, 18);
            this.m_rdbKWPTBXH.TabIndex = 0;
            this.m_rdbKWPTBXH.TabStop = true;
            this.m_rdbKWPTBXH.Text = "不喜欢";
            this.m_rdbKWPTBXH.UseVisualStyleBackColor = true;
            // 
            // m_gboXYN
            // 
            this.m_gboXYN.Controls.Add(this.m_txtXYNNotes);
            this.m_gboXYN.Controls.Add(this.m_lbXYNNotes);
            this.m_gboXYN.Controls.Add(this.m_dtpXYNEndTime);
            this.m_gboXYN.Controls.Add(this.m_lbXYNEndTime);
            this.m_gboXYN.Controls.Add(this.m_lbXYNBeginTime);
            this.m_gboXYN.Controls.Add(this.m_dtpXYNBeginTime);
            this.m_gboXYN.Controls.Add(this.m_rdbXYNXH);
            this.m_gboXYN.Controls.Add(this.m_rdbXYNYB);
            this.m_gboXYN.Controls.Add(this.m_rdbXYNBXH);
            this.m_gboXYN.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_gboXYN.Location = new System.Drawing.Point(237, 145);
            this.m_gboXYN.Name = "m_gboXYN";
            this.m_gboXYN.Size = new System.Drawing.Size(215, 126);
            this.m_gboXYN.TabIndex = 4;
            this.m_gboXYN.TabStop = false;
            this.m_gboXYN.Text = "喜油腻或肥肉食品";
            // 
            // m_txtXYNNotes
            // 
            this.m_txtXYNNotes.Location = new System.Drawing.Point(79, 98);
            this.m_txtXYNNotes.Name = "m_txtXYNNotes";
            this.m_txtXYNNotes.Size = new System.Drawing.Size(124, 23);
            this.m_txtXYNNotes.TabIndex = 5;
            // 
            // m_lbXYNNotes
            // 
            this.m_lbXYNNotes.AutoSize = true;
            this.m_lbXYNNotes.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbXYNNotes.Location = new System.Drawing.Point(6, 102);
            this.m_lbXYNNotes.Name = "m_lbXYNNotes";
            this.m_lbXYNNotes.Size = new System.Drawing.Size(70, 14);
            this.m_lbXYNNotes.TabIndex = 20;
            this.m_lbXYNNotes.Text = "备    注:";
            // 
            // m_dtpXYNEndTime
            // 
            this.m_dtpXYNEndTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpXYNEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpXYNEndTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpXYNEndTime.Location = new System.Drawing.Point(79, 72);
            this.m_dtpXYNEndTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpXYNEndTime.Mask = "0000年90月90日";
            this.m_dtpXYNEndTime.Name = "m_dtpXYNEndTime";
            this.m_dtpXYNEndTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpXYNEndTime.TabIndex = 4;
            this.m_dtpXYNEndTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_lbXYNEndTime
            // 
            this.m_lbXYNEndTime.AutoSize = true;
            this.m_lbXYNEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbXYNEndTime.Location = new System.Drawing.Point(6, 75);
            this.m_lbXYNEndTime.Name = "m_lbXYNEndTime";
            this.m_lbXYNEndTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbXYNEndTime.TabIndex = 18;
            this.m_lbXYNEndTime.Text = "结束时间:";
            // 
            // m_lbXYNBeginTime
            // 
            this.m_lbXYNBeginTime.AutoSize = true;
            this.m_lbXYNBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbXYNBeginTime.Location = new System.Drawing.Point(6, 49);
            this.m_lbXYNBeginTime.Name = "m_lbXYNBeginTime";
            this.m_lbXYNBeginTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbXYNBeginTime.TabIndex = 17;
            this.m_lbXYNBeginTime.Text = "开始时间:";
            // 
            // m_dtpXYNBeginTime
            // 
            this.m_dtpXYNBeginTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpXYNBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpXYNBeginTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpXYNBeginTime.Location = new System.Drawing.Point(79, 46);
            this.m_dtpXYNBeginTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpXYNBeginTime.Mask = "0000年90月90日";
            this.m_dtpXYNBeginTime.Name = "m_dtpXYNBeginTime";
            this.m_dtpXYNBeginTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpXYNBeginTime.TabIndex = 3;
            this.m_dtpXYNBeginTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_rdbXYNXH
            // 
            this.m_rdbXYNXH.AutoSize = true;
            this.m_rdbXYNXH.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbXYNXH.Location = new System.Drawing.Point(138, 20);
            this.m_rdbXYNXH.Name = "m_rdbXYNXH";
            this.m_rdbXYNXH.Size = new System.Drawing.Size(53, 18);
            this.m_rdbXYNXH.TabIndex = 2;
            this.m_rdbXYNXH.TabStop = true;
            this.m_rdbXYNXH.Text = "喜欢";
            this.m_rdbXYNXH.UseVisualStyleBackColor = true;
            // 
            // m_rdbXYNYB
            // 
            this.m_rdbXYNYB.AutoSize = true;
            this.m_rdbXYNYB.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbXYNYB.Location = new System.Drawing.Point(79, 20);
            this.m_rdbXYNYB.Name = "m_rdbXYNYB";
            this.m_rdbXYNYB.Size = new System.Drawing.Size(53, 18);
            this.m_rdbXYNYB.TabIndex = 1;
            this.m_rdbXYNYB.TabStop = true;
            this.m_rdbXYNYB.Text = "一般";
            this.m_rdbXYNYB.UseVisualStyleBackColor = true;
            // 
            // m_rdbXYNBXH
            // 
            this.m_rdbXYNBXH.AutoSize = true;
            this.m_rdbXYNBXH.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbXYNBXH.Location = new System.Drawing.Point(6, 20);
            this.m_rdbXYNBXH.Name = "m_rdbXYNBXH";
            this.m_rdbXYNBXH.Size = new System.Drawing.Size(67, 18);
            this.m_rdbXYNBXH.TabIndex = 0;
            this.m_rdbXYNBXH.TabStop = true;
            this.m_rdbXYNBXH.Text = "不喜欢";
            this.m_rdbXYNBXH.UseVisualStyleBackColor = true;
            // 
            // m_gboPS
            // 
            this.m_gboPS.Controls.Add(this.m_txtPSNotes);
            this.m_gboPS.Controls.Add(this.m_lbPSNotes);
            this.m_gboPS.Controls.Add(this.m_dtpPSEndTime);
            this.m_gboPS.Controls.Add(this.m_lbPSEndTime);
            this.m_gboPS.Controls.Add(this.m_lbPSBeginTime);
            this.m_gboPS.Controls.Add(this.m_dtpPSBeginTime);
            this.m_gboPS.Controls.Add(this.m_rdbPSY);
            this.m_gboPS.Controls.Add(this.m_rdbPSW);
            this.m_gboPS.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_gboPS.Location = new System.Drawing.Point(463, 145);
            this.m_gboPS.Name = "m_gboPS";
            this.m_gboPS.Size = new System.Drawing.Size(215, 126);
            this.m_gboPS.TabIndex = 5;
            this.m_gboPS.TabStop = false;
            this.m_gboPS.Text = "偏食";
            // 
            // m_txtPSNotes
            // 
            this.m_txtPSNotes.Location = new System.Drawing.Point(79, 98);
            this.m_txtPSNotes.Name = "m_txtPSNotes";
            this.m_txtPSNotes.Size = new System.Drawing.Size(124, 23);
            this.m_txtPSNotes.TabIndex = 4;
            // 
            // m_lbPSNotes
            // 
            this.m_lbPSNotes.AutoSize = true;
            this.m_lbPSNotes.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbPSNotes.Location = new System.Drawing.Point(6, 102);
            this.m_lbPSNotes.Name = "m_lbPSNotes";
            this.m_lbPSNotes.Size = new System.Drawing.Size(70, 14);
            this.m_lbPSNotes.TabIndex = 20;
            this.m_lbPSNotes.Text = "备    注:";
            // 
            // m_dtpPSEndTime
            // 
            this.m_dtpPSEndTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpPSEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpPSEndTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpPSEndTime.Location = new System.Drawing.Point(79, 72);
            this.m_dtpPSEndTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpPSEndTime.Mask = "0000年90月90日";
            this.m_dtpPSEndTime.Name = "m_dtpPSEndTime";
            this.m_dtpPSEndTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpPSEndTime.TabIndex = 3;
            this.m_dtpPSEndTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_lbPSEndTime
            // 
            this.m_lbPSEndTime.AutoSize = true;
            this.m_lbPSEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbPSEndTime.Location = new System.Drawing.Point(6, 75);
            this.m_lbPSEndTime.Name = "m_lbPSEndTime";
            this.m_lbPSEndTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbPSEndTime.TabIndex = 18;
            this.m_lbPSEndTime.Text = "结束时间:";
            // 
            // m_lbPSBeginTime
            // 
            this.m_lbPSBeginTime.AutoSize = true;
            this.m_lbPSBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbPSBeginTime.Location = new System.Drawing.Point(6, 49);
            this.m_lbPSBeginTime.Name = "m_lbPSBeginTime";
            this.m_lbPSBeginTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbPSBeginTime.TabIndex = 17;
            this.m_lbPSBeginTime.Text = "开始时间:";
            // 
            // m_dtpPSBeginTime
            // 
            this.m_dtpPSBeginTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpPSBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpPSBeginTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpPSBeginTime.Location = new System.Drawing.Point(79, 46);
            this.m_dtpPSBeginTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpPSBeginTime.Mask = "0000年90月90日";
            this.m_dtpPSBeginTime.Name = "m_dtpPSBeginTime";
            this.m_dtpPSBeginTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpPSBeginTime.TabIndex = 2;
            this.m_dtpPSBeginTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_rdbPSY
            // 
            this.m_rdbPSY.AutoSize = true;
            this.m_rdbPSY.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbPSY.Location = new System.Drawing.Point(62, 20);
            this.m_rdbPSY.Name = "m_rdbPSY";
            this.m_rdbPSY.Size = new System.Drawing.Size(53, 18);
            this.m_rdbPSY.TabIndex = 1;
            this.m_rdbPSY.TabStop = true;
            this.m_rdbPSY.Text = "一般";
            this.m_rdbPSY.UseVisualStyleBackColor = true;
            // 
            // m_rdbPSW
            // 
            this.m_rdbPSW.AutoSize = true;
            this.m_rdbPSW.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbPSW.Location = new System.Drawing.Point(6, 20);
            this.m_rdbPSW.Name = "m_rdbPSW";
            this.m_rdbPSW.Size = new System.Drawing.Size(39, 18);
            this.m_rdbPSW.TabIndex = 0;
            this.m_rdbPSW.TabStop = true;
            this.m_rdbPSW.Text = "无";
            this.m_rdbPSW.UseVisualStyleBackColor = true;
            // 
            // m_gboSMSJ
            // 
            this.m_gboSMSJ.Controls.Add(this.m_txtSMSJNotes);
            this.m_gboSMSJ.Controls.Add(this.m_lbSMSJNotes);
            this.m_gboSMSJ.Controls.Add(this.m_dtpSMSJEndTime);
            this.m_gboSMSJ.Controls.Add(this.m_lbSMSJEndTime);
            this.m_gboSMSJ.Controls.Add(this.m_lbSMSJBeginTime);
            this.m_gboSMSJ.Controls.Add(this.m_dtpSMSJBeginTime);
            this.m_gboSMSJ.Controls.Add(this.m_rdbSMSJ4);
            this.m_gboSMSJ.Controls.Add(this.m_rdbSMSJ57);
            this.m_gboSMSJ.Controls.Add(this.m_rdbSMSJ8);
            this.m_gboSMSJ.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_gboSMSJ.Location = new System.Drawing.Point(12, 279);
            this.m_gboSMSJ.Name = "m_gboSMSJ";
            this.m_gboSMSJ.Size = new System.Drawing.Size(215, 126);
            this.m_gboSMSJ.TabIndex = 6;
            this.m_gboSMSJ.TabStop = false;
            this.m_gboSMSJ.Text = "睡眠时间(小时/天)";
            // 
            // m_txtSMSJNotes
            // 
            this.m_txtSMSJNotes.Location = new System.Drawing.Point(79, 98);
            this.m_txtSMSJNotes.Name = "m_txtSMSJNotes";
            this.m_txtSMSJNotes.Size = new System.Drawing.Size(124, 23);
            this.m_txtSMSJNotes.TabIndex = 5;
            // 
            // m_lbSMSJNotes
            // 
            this.m_lbSMSJNotes.AutoSize = true;
            this.m_lbSMSJNotes.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbSMSJNotes.Location = new System.Drawing.Point(6, 102);
            this.m_lbSMSJNotes.Name = "m_lbSMSJNotes";
            this.m_lbSMSJNotes.Size = new System.Drawing.Size(70, 14);
            this.m_lbSMSJNotes.TabIndex = 20;
            this.m_lbSMSJNotes.Text = "备    注:";
            // 
            // m_dtpSMSJEndTime
            // 
            this.m_dtpSMSJEndTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpSMSJEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpSMSJEndTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpSMSJEndTime.Location = new System.Drawing.Point(79, 72);
            this.m_dtpSMSJEndTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpSMSJEndTime.Mask = "0000年90月90日";
            this.m_dtpSMSJEndTime.Name = "m_dtpSMSJEndTime";
            this.m_dtpSMSJEndTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpSMSJEndTime.TabIndex = 4;
            this.m_dtpSMSJEndTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_lbSMSJEndTime
            // 
            this.m_lbSMSJEndTime.AutoSize = true;
            this.m_lbSMSJEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbSMSJEndTime.Location = new System.Drawing.Point(6, 75);
            this.m_lbSMSJEndTime.Name = "m_lbSMSJEndTime";
            this.m_lbSMSJEndTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbSMSJEndTime.TabIndex = 18;
            this.m_lbSMSJEndTime.Text = "结束时间:";
            // 
            // m_lbSMSJBeginTime
            // 
            this.m_lbSMSJBeginTime.AutoSize = true;
            this.m_lbSMSJBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbSMSJBeginTime.Location = new System.Drawing.Point(6, 49);
            this.m_lbSMSJBeginTime.Name = "m_lbSMSJBeginTime";
            this.m_lbSMSJBeginTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbSMSJBeginTime.TabIndex = 17;
            this.m_lbSMSJBeginTime.Text = "开始时间:";
            // 
            // m_dtpSMSJBeginTime
            // 
            this.m_dtpSMSJBeginTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpSMSJBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpSMSJBeginTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpSMSJBeginTime.Location = new System.Drawing.Point(79, 46);
            this.m_dtpSMSJBeginTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpSMSJBeginTime.Mask = "0000年90月90日";
            this.m_dtpSMSJBeginTime.Name = "m_dtpSMSJBeginTime";
            this.m_dtpSMSJBeginTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpSMSJBeginTime.TabIndex = 3;
            this.m_dtpSMSJBeginTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_rdbSMSJ4
            // 
            this.m_rdbSMSJ4.AutoSize = true;
            this.m_rdbSMSJ4.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbSMSJ4.Location = new System.Drawing.Point(138, 20);
            this.m_rdbSMSJ4.Name = "m_rdbSMSJ4";
            this.m_rdbSMSJ4.Size = new System.Drawing.Size(46, 18);
            this.m_rdbSMSJ4.TabIndex = 2;
            this.m_rdbSMSJ4.TabStop = true;
            this.m_rdbSMSJ4.Text = "≤4";
            this.m_rdbSMSJ4.UseVisualStyleBackColor = true;
            // 
            // m_rdbSMSJ57
            // 
            this.m_rdbSMSJ57.AutoSize = true;
            this.m_rdbSMSJ57.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbSMSJ57.Location = new System.Drawing.Point(72, 20);
            this.m_rdbSMSJ57.Name = "m_rdbSMSJ57";
            this.m_rdbSMSJ57.Size = new System.Drawing.Size(46, 18);
            this.m_rdbSMSJ57.TabIndex = 1;
            this.m_rdbSMSJ57.TabStop = true;
            this.m_rdbSMSJ57.Text = "5-7";
            this.m_rdbSMSJ57.UseVisualStyleBackColor = true;
            // 
            // m_rdbSMSJ8
            // 
            this.m_rdbSMSJ8.AutoSize = true;
            this.m_rdbSMSJ8.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbSMSJ8.Location = new System.Drawing.Point(6, 20);
            this.m_rdbSMSJ8.Name = "m_rdbSMSJ8";
            this.m_rdbSMSJ8.Size = new System.Drawing.Size(46, 18);
            this.m_rdbSMSJ8.TabIndex = 0;
            this.m_rdbSMSJ8.TabStop = true;
            this.m_rdbSMSJ8.Text = "≥8";
            this.m_rdbSMSJ8.UseVisualStyleBackColor = true;
            // 
            // m_gboSMZL
            // 
            this.m_gboSMZL.Controls.Add(this.m_txtSMZLNotes);
            this.m_gboSMZL.Controls.Add(this.m_lbSMZLNotes);
            this.m_gboSMZL.Controls.Add(this.m_dtpSMZLEndTime);
            this.m_gboSMZL.Controls.Add(this.m_lbSMZLEndTime);
            this.m_gboSMZL.Controls.Add(this.m_lbSMZLBeginTime);
            this.m_gboSMZL.Controls.Add(this.m_dtpSMZLBeginTime);
            this.m_gboSMZL.Controls.Add(this.m_rdbSMZLC);
            this.m_gboSMZL.Controls.Add(this.m_rdbSMZLYB);
            this.m_gboSMZL.Controls.Add(this.m_rdbSMZLH);
            this.m_gboSMZL.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_gboSMZL.Location = new System.Drawing.Point(237, 279);
            this.m_gboSMZL.Name = "m_gboSMZL";
            this.m_gboSMZL.Size = new System.Drawing.Size(215, 126);
            this.m_gboSMZL.TabIndex = 7;
            this.m_gboSMZL.TabStop = false;
            this.m_gboSMZL.Text = "睡眠质量";
            // 
            // m_txtSMZLNotes
            // 
            this.m_txtSMZLNotes.Location = new System.Drawing.Point(79, 98);
            this.m_txtSMZLNotes.Name = "m_txtSMZLNotes";
            this.m_txtSMZLNotes.Size = new System.Drawing.Size(124, 23);
            this.m_txtSMZLNotes.TabIndex = 5;
            // 
            // m_lbSMZLNotes
            // 
            this.m_lbSMZLNotes.AutoSize = true;
            this.m_lbSMZLNotes.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbSMZLNotes.Location = new System.Drawing.Point(6, 102);
            this.m_lbSMZLNotes.Name = "m_lbSMZLNotes";
            this.m_lbSMZLNotes.Size = new System.Drawing.Size(70, 14);
            this.m_lbSMZLNotes.TabIndex = 20;
            this.m_lbSMZLNotes.Text = "备    注:";
            // 
            // m_dtpSMZLEndTime
            // 
            this.m_dtpSMZLEndTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpSMZLEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpSMZLEndTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpSMZLEndTime.Location = new System.Drawing.Point(79, 72);
            this.m_dtpSMZLEndTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpSMZLEndTime.Mask = "0000年90月90日";
            this.m_dtpSMZLEndTime.Name = "m_dtpSMZLEndTime";
            this.m_dtpSMZLEndTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpSMZLEndTime.TabIndex = 4;
            this.m_dtpSMZLEndTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_lbSMZLEndTime
            // 
            this.m_lbSMZLEndTime.AutoSize = true;
            this.m_lbSMZLEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbSMZLEndTime.Location = new System.Drawing.Point(6, 75);
            this.m_lbSMZLEndTime.Name = "m_lbSMZLEndTime";
            this.m_lbSMZLEndTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbSMZLEndTime.TabIndex = 18;
            this.m_lbSMZLEndTime.Text = "结束时间:";
            // 
            // m_lbSMZLBeginTime
            // 
            this.m_lbSMZLBeginTime.AutoSize = true;
            this.m_lbSMZLBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbSMZLBeginTime.Location = new System.Drawing.Point(6, 49);
            this.m_lbSMZLBeginTime.Name = "m_lbSMZLBeginTime";
            this.m_lbSMZLBeginTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbSMZLBeginTime.TabIndex = 17;
            this.m_lbSMZLBeginTime.Text = "开始时间:";
            // 
            // m_dtpSMZLBeginTime
            // 
            this.m_dtpSMZLBeginTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpSMZLBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpSMZLBeginTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpSMZLBeginTime.Location = new System.Drawing.Point(79, 46);
            this.m_dtpSMZLBeginTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpSMZLBeginTime.Mask = "0000年90月90日";
            this.m_dtpSMZLBeginTime.Name = "m_dtpSMZLBeginTime";
            this.m_dtpSMZLBeginTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpSMZLBeginTime.TabIndex = 3;
            this.m_dtpSMZLBeginTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_rdbSMZLC
            // 
            this.m_rdbSMZLC.AutoSize = true;
            this.m_rdbSMZLC.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbSMZLC.Location = new System.Drawing.Point(138, 20);
            this.m_rdbSMZLC.Name = "m_rdbSMZLC";
            this.m_rdbSMZLC.Size = new System.Drawing.Size(39, 18);
            this.m_rdbSMZLC.TabIndex = 2;
            this.m_rdbSMZLC.TabStop = true;
            this.m_rdbSMZLC.Text = "差";
            this.m_rdbSMZLC.UseVisualStyleBackColor = true;
            // 
            // m_rdbSMZLYB
            // 
            this.m_rdbSMZLYB.AutoSize = true;
            this.m_rdbSMZLYB.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbSMZLYB.Location = new System.Drawing.Point(65, 20);
            this.m_rdbSMZLYB.Name = "m_rdbSMZLYB";
            this.m_rdbSMZLYB.Size = new System.Drawing.Size(53, 18);
            this.m_rdbSMZLYB.TabIndex = 1;
            this.m_rdbSMZLYB.TabStop = true;
            this.m_rdbSMZLYB.Text = "一般";
            this.m_rdbSMZLYB.UseVisualStyleBackColor = true;
            // 
            // m_rdbSMZLH
            // 
            this.m_rdbSMZLH.AutoSize = true;
            this.m_rdbSMZLH.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbSMZLH.Location = new System.Drawing.Point(6, 20);
            this.m_rdbSMZLH.Name = "m_rdbSMZLH";
            this.m_rdbSMZLH.Size = new System.Drawing.Size(39, 18);
            this.m_rdbSMZLH.TabIndex = 0;
            this.m_rdbSMZLH.TabStop = true;
            this.m_rdbSMZLH.Text = "好";
            this.m_rdbSMZLH.UseVisualStyleBackColor = true;
            // 
            // m_gboTYDL
            // 
            this.m_gboTYDL.Controls.Add(this.m_txtTYDLNotes);
            this.m_gboTYDL.Controls.Add(this.m_lbTYDLNotes);
            this.m_gboTYDL.Controls.Add(this.m_dtpTYDLEndTime);
            this.m_gboTYDL.Controls.Add(this.m_lbTYDLEndTime);
            this.m_gboTYDL.Controls.Add(this.m_lbTYDLBeginTime);
            this.m_gboTYDL.Controls.Add(this.m_dtpTYDLBeginTime);
            this.m_gboTYDL.Controls.Add(this.m_rdbTYDLJC);
            this.m_gboTYDL.Controls.Add(this.m_rdbTYDLOE);
            this.m_gboTYDL.Controls.Add(this.m_rdbTYDLMY);
            this.m_gboTYDL.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_gboTYDL.Location = new System.Drawing.Point(463, 279);
            this.m_gboTYDL.Name = "m_gboTYDL";
            this.m_gboTYDL.Size = new System.Drawing.Size(215, 126);
            this.m_gboTYDL.TabIndex = 8;
            this.m_gboTYDL.TabStop = false;
            this.m_gboTYDL.Text = "体育锻炼";
            // 
            // m_txtTYDLNotes
            // 
            this.m_txtTYDLNotes.Location = new System.Drawing.Point(79, 98);
            this.m_txtTYDLNotes.Name = "m_txtTYDLNotes";
            this.m_txtTYDLNotes.Size = new System.Drawing.Size(124, 23);
            this.m_txtTYDLNotes.TabIndex = 5;
            // 
            // m_lbTYDLNotes
            // 
            this.m_lbTYDLNotes.AutoSize = true;
            this.m_lbTYDLNotes.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbTYDLNotes.Location = new System.Drawing.Point(6, 102);
            this.m_lbTYDLNotes.Name = "m_lbTYDLNotes";
            this.m_lbTYDLNotes.Size = new System.Drawing.Size(70, 14);
            this.m_lbTYDLNotes.TabIndex = 20;
            this.m_lbTYDLNotes.Text = "备    注:";
            // 
            // m_dtpTYDLEndTime
            // 
            this.m_dtpTYDLEndTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpTYDLEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpTYDLEndTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpTYDLEndTime.Location = new System.Drawing.Point(79, 72);
            this.m_dtpTYDLEndTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpTYDLEndTime.Mask = "0000年90月90日";
            this.m_dtpTYDLEndTime.Name = "m_dtpTYDLEndTime";
            this.m_dtpTYDLEndTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpTYDLEndTime.TabIndex = 4;
            this.m_dtpTYDLEndTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_lbTYDLEndTime
            // 
            this.m_lbTYDLEndTime.AutoSize = true;
            this.m_lbTYDLEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbTYDLEndTime.Location = new System.Drawing.Point(6, 75);
            this.m_lbTYDLEndTime.Name = "m_lbTYDLEndTime";
            this.m_lbTYDLEndTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbTYDLEndTime.TabIndex = 18;
            this.m_lbTYDLEndTime.Text = "结束时间:";
            // 
            // m_lbTYDLBeginTime
            // 
            this.m_lbTYDLBeginTime.AutoSize = true;
            this.m_lbTYDLBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbTYDLBeginTime.Location = new System.Drawing.Point(6, 49);
            this.m_lbTYDLBeginTime.Name = "m_lbTYDLBeginTime";
            this.m_lbTYDLBeginTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbTYDLBeginTime.TabIndex = 17;
            this.m_lbTYDLBeginTime.Text = "开始时间:";
            // 
            // m_dtpTYDLBeginTime
            // 
            this.m_dtpTYDLBeginTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpTYDLBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpTYDLBeginTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpTYDLBeginTime.Location = new System.Drawing.Point(79, 46);
            this.m_dtpTYDLBeginTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpTYDLBeginTime.Mask = "0000年90月90日";
            this.m_dtpTYDLBeginTime.Name = "m_dtpTYDLBeginTime";
            this.m_dtpTYDLBeginTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpTYDLBeginTime.TabIndex = 3;
            this.m_dtpTYDLBeginTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_rdbTYDLJC
            // 
            this.m_rdbTYDLJC.AutoSize = true;
            this.m_rdbTYDLJC.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbTYDLJC.Location = new System.Drawing.Point(138, 20);
            this.m_rdbTYDLJC.Name = "m_rdbTYDLJC";
            this.m_rdbTYDLJC.Size = new System.Drawing.Size(53, 18);
            this.m_rdbTYDLJC.TabIndex = 2;
            this.m_rdbTYDLJC.TabStop = true;
            this.m_rdbTYDLJC.Text = "经常";
            this.m_rdbTYDLJC.UseVisualStyleBackColor = true;
            // 
            // m_rdbTYDLOE
            // 
            this.m_rdbTYDLOE.AutoSize = true;
            this.m_rdbTYDLOE.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbTYDLOE.Location = new System.Drawing.Point(72, 20);
            this.m_rdbTYDLOE.Name = "m_rdbTYDLOE";
            this.m_rdbTYDLOE.Size = new System.Drawing.Size(53, 18);
            this.m_rdbTYDLOE.TabIndex = 1;
            this.m_rdbTYDLOE.TabStop = true;
            this.m_rdbTYDLOE.Text = "偶尔";
            this.m_rdbTYDLOE.UseVisualStyleBackColor = true;
            // 
            // m_rdbTYDLMY
            // 
            this.m_rdbTYDLMY.AutoSize = true;
            this.m_rdbTYDLMY.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbTYDLMY.Location = new System.Drawing.Point(6, 20);
            this.m_rdbTYDLMY.Name = "m_rdbTYDLMY";
            this.m_rdbTYDLMY.Size = new System.Drawing.Size(53, 18);
            this.m_rdbTYDLMY.TabIndex = 0;
            this.m_rdbTYDLMY.TabStop = true;
            this.m_rdbTYDLMY.Text = "没有";
            this.m_rdbTYDLMY.UseVisualStyleBackColor = true;
            // 
            // m_gboXXQ
            // 
            this.m_gboXXQ.Controls.Add(this.m_txtXXQNotes);
            this.m_gboXXQ.Controls.Add(this.m_lbXXQNotes);
            this.m_gboXXQ.Controls.Add(this.m_dtpXXQEndTime);
            this.m_gboXXQ.Controls.Add(this.m_lbXXQEndTime);
            this.m_gboXXQ.Controls.Add(this.m_lbXXQBeginTime);
            this.m_gboXXQ.Controls.Add(this.m_dtpXXQBeginTime);
            this.m_gboXXQ.Controls.Add(this.m_rdbXXQLD);
            this.m_gboXXQ.Controls.Add(this.m_rdbXXQYB);
            this.m_gboXXQ.Controls.Add(this.m_rdbXXQQL);
            this.m_gboXXQ.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_gboXXQ.Location = new System.Drawing.Point(12, 415);
            this.m_gboXXQ.Name = "m_gboXXQ";
            this.m_gboXXQ.Size = new System.Drawing.Size(215, 126);
            this.m_gboXXQ.TabIndex = 9;
            this.m_gboXXQ.TabStop = false;
            this.m_gboXXQ.Text = "性兴趣";
            // 
            // m_txtXXQNotes
            // 
            this.m_txtXXQNotes.Location = new System.Drawing.Point(79, 98);
            this.m_txtXXQNotes.Name = "m_txtXXQNotes";
            this.m_txtXXQNotes.Size = new System.Drawing.Size(124, 23);
            this.m_txtXXQNotes.TabIndex = 5;
            // 
            // m_lbXXQNotes
            // 
            this.m_lbXXQNotes.AutoSize = true;
            this.m_lbXXQNotes.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbXXQNotes.Location = new System.Drawing.Point(6, 102);
            this.m_lbXXQNotes.Name = "m_lbXXQNotes";
            this.m_lbXXQNotes.Size = new System.Drawing.Size(70, 14);
            this.m_lbXXQNotes.TabIndex = 20;
            this.m_lbXXQNotes.Text = "备    注:";
            // 
            // m_dtpXXQEndTime
            // 
            this.m_dtpXXQEndTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpXXQEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpXXQEndTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpXXQEndTime.Location = new System.Drawing.Point(79, 72);
            this.m_dtpXXQEndTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpXXQEndTime.Mask = "0000年90月90日";
            this.m_dtpXXQEndTime.Name = "m_dtpXXQEndTime";
            this.m_dtpXXQEndTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpXXQEndTime.TabIndex = 4;
            this.m_dtpXXQEndTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_lbXXQEndTime
            // 
            this.m_lbXXQEndTime.AutoSize = true;
            this.m_lbXXQEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbXXQEndTime.Location = new System.Drawing.Point(6, 75);
            this.m_lbXXQEndTime.Name = "m_lbXXQEndTime";
            this.m_lbXXQEndTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbXXQEndTime.TabIndex = 18;
            this.m_lbXXQEndTime.Text = "结束时间:";
            // 
            // m_lbXXQBeginTime
            // 
            this.m_lbXXQBeginTime.AutoSize = true;
            this.m_lbXXQBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbXXQBeginTime.Location = new System.Drawing.Point(6, 49);
            this.m_lbXXQBeginTime.Name = "m_lbXXQBeginTime";
            this.m_lbXXQBeginTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbXXQBeginTime.TabIndex = 17;
            this.m_lbXXQBeginTime.Text = "开始时间:";
            // 
            // m_dtpXXQBeginTime
            // 
            this.m_dtpXXQBeginTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpXXQBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpXXQBeginTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpXXQBeginTime.Location = new System.Drawing.Point(79, 46);
            this.m_dtpXXQBeginTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpXXQBeginTime.Mask = "0000年90月90日";
            this.m_dtpXXQBeginTime.Name = "m_dtpXXQBeginTime";
            this.m_dtpXXQBeginTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpXXQBeginTime.TabIndex = 3;
            this.m_dtpXXQBeginTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_rdbXXQLD
            // 
            this.m_rdbXXQLD.AutoSize = true;
            this.m_rdbXXQLD.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbXXQLD.Location = new System.Drawing.Point(138, 20);
            this.m_rdbXXQLD.Name = "m_rdbXXQLD";
            this.m_rdbXXQLD.Size = new System.Drawing.Size(53, 18);
            this.m_rdbXXQLD.TabIndex = 2;
            this.m_rdbXXQLD.TabStop = true;
            this.m_rdbXXQLD.Text = "冷淡";
            this.m_rdbXXQLD.UseVisualStyleBackColor = true;
            // 
            // m_rdbXXQYB
            // 
            this.m_rdbXXQYB.AutoSize = true;
            this.m_rdbXXQYB.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbXXQYB.Location = new System.Drawing.Point(72, 20);
            this.m_rdbXXQYB.Name = "m_rdbXXQYB";
            this.m_rdbXXQYB.Size = new System.Drawing.Size(53, 18);
            this.m_rdbXXQYB.TabIndex = 1;
            this.m_rdbXXQYB.TabStop = true;
            this.m_rdbXXQYB.Text = "一般";
            this.m_rdbXXQYB.UseVisualStyleBackColor = true;
            // 
            // m_rdbXXQQL
            // 
            this.m_rdbXXQQL.AutoSize = true;
            this.m_rdbXXQQL.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_rdbXXQQL.Location = new System.Drawing.Point(6, 20);
            this.m_rdbXXQQL.Name = "m_rdbXXQQL";
            this.m_rdbXXQQL.Size = new System.Drawing.Size(53, 18);
            this.m_rdbXXQQL.TabIndex = 0;
            this.m_rdbXXQQL.TabStop = true;
            this.m_rdbXXQQL.Text = "强烈";
            this.m_rdbXXQQL.UseVisualStyleBackColor = true;
            // 
            // m_gboXSH
            // 
            this.m_gboXSH.Controls.Add(this.m_txtXSHCY);
            this.m_gboXSH.Controls.Add(this.m_lbXSHCY);
            this.m_gboXSH.Controls.Add(this.m_txtXSHNotes);
            this.m_gboXSH.Controls.Add(this.m_lbXSHNotes);
            this.m_gboXSH.Controls.Add(this.m_dtpXSHEndTime);
            this.m_gboXSH.Controls.Add(this.m_lbXSHEndTime);
            this.m_gboXSH.Controls.Add(this.m_lbXSHBeginTime);
            this.m_gboXSH.Controls.Add(this.m_dtpXSHBeginTime);
            this.m_gboXSH.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_gboXSH.Location = new System.Drawing.Point(237, 415);
            this.m_gboXSH.Name = "m_gboXSH";
            this.m_gboXSH.Size = new System.Drawing.Size(215, 126);
            this.m_gboXSH.TabIndex = 10;
            this.m_gboXSH.TabStop = false;
            this.m_gboXSH.Text = "性生活频率";
            // 
            // m_txtXSHCY
            // 
            this.m_txtXSHCY.Location = new System.Drawing.Point(79, 21);
            this.m_txtXSHCY.Name = "m_txtXSHCY";
            this.m_txtXSHCY.Size = new System.Drawing.Size(124, 23);
            this.m_txtXSHCY.TabIndex = 0;
            // 
            // m_lbXSHCY
            // 
            this.m_lbXSHCY.AutoSize = true;
            this.m_lbXSHCY.Location = new System.Drawing.Point(6, 24);
            this.m_lbXSHCY.Name = "m_lbXSHCY";
            this.m_lbXSHCY.Size = new System.Drawing.Size(49, 14);
            this.m_lbXSHCY.TabIndex = 22;
            this.m_lbXSHCY.Text = "次/月:";
            // 
            // m_txtXSHNotes
            // 
            this.m_txtXSHNotes.Location = new System.Drawing.Point(79, 98);
            this.m_txtXSHNotes.Name = "m_txtXSHNotes";
            this.m_txtXSHNotes.Size = new System.Drawing.Size(124, 23);
            this.m_txtXSHNotes.TabIndex = 3;
            // 
            // m_lbXSHNotes
            // 
            this.m_lbXSHNotes.AutoSize = true;
            this.m_lbXSHNotes.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbXSHNotes.Location = new System.Drawing.Point(6, 102);
            this.m_lbXSHNotes.Name = "m_lbXSHNotes";
            this.m_lbXSHNotes.Size = new System.Drawing.Size(70, 14);
            this.m_lbXSHNotes.TabIndex = 20;
            this.m_lbXSHNotes.Text = "备    注:";
            // 
            // m_dtpXSHEndTime
            // 
            this.m_dtpXSHEndTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpXSHEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpXSHEndTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpXSHEndTime.Location = new System.Drawing.Point(79, 72);
            this.m_dtpXSHEndTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpXSHEndTime.Mask = "0000年90月90日";
            this.m_dtpXSHEndTime.Name = "m_dtpXSHEndTime";
            this.m_dtpXSHEndTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpXSHEndTime.TabIndex = 2;
            this.m_dtpXSHEndTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_lbXSHEndTime
            // 
            this.m_lbXSHEndTime.AutoSize = true;
            this.m_lbXSHEndTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbXSHEndTime.Location = new System.Drawing.Point(6, 75);
            this.m_lbXSHEndTime.Name = "m_lbXSHEndTime";
            this.m_lbXSHEndTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbXSHEndTime.TabIndex = 18;
            this.m_lbXSHEndTime.Text = "结束时间:";
            // 
            // m_lbXSHBeginTime
            // 
            this.m_lbXSHBeginTime.AutoSize = true;
            this.m_lbXSHBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_lbXSHBeginTime.Location = new System.Drawing.Point(6, 49);
            this.m_lbXSHBeginTime.Name = "m_lbXSHBeginTime";
            this.m_lbXSHBeginTime.Size = new System.Drawing.Size(70, 14);
            this.m_lbXSHBeginTime.TabIndex = 17;
            this.m_lbXSHBeginTime.Text = "开始时间:";
            // 
            // m_dtpXSHBeginTime
            // 
            this.m_dtpXSHBeginTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpXSHBeginTime.Font = (new System.Drawing.Font("宋体", 10.5F));
            this.m_dtpXSHBeginTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpXSHBeginTime.Location = new System.Drawing.Point(79, 46);
            this.m_dtpXSHBeginTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.m_dtpXSHBeginTime.Mask = "0000年90月90日";
            this.m_dtpXSHBeginTime.Name = "m_dtpXSHBeginTime";
            this.m_dtpXSHBeginTime.Size = new System.Drawing.Size(124, 23);
            this.m_dtpXSHBeginTime.TabIndex = 1;
            this.m_dtpXSHBeginTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_btnSave
            // 
            this.m_btnSave.Font = (new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134))));
            this.m_btnSave.Location = new System.Drawing.Point(529, 446);
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Size = new System.Drawing.Size(95, 32);
            this.m_btnSave.TabIndex = 11;
            this.m_btnSave.Text = "保存(&S)";
            this.m_btnSave.UseVisualStyleBackColor = true;
            this.m_btnSave.Click += new System.EventHandler(this.m_btnSave_Click);
            // 
            // m_btnReturn
            // 
            this.m_btnReturn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnReturn.Font = (new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134))));
            this.m_btnReturn.Location = new System.Drawing.Point(529, 489);
            this.m_btnReturn.Name = "m_btnReturn";
            this.m_btnReturn.Size = new System.Drawing.Size(95, 32);
            this.m_btnReturn.TabIndex = 12;
            this.m_btnReturn.Text = "返回(&C)";
            this.m_btnReturn.UseVisualStyleBackColor = true;
            this.m_btnReturn.Click += new System.EventHandler(this.m_btnReturn_Click);
            // 
            // frmAddHabitQuick
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(693, 551);
            this.Controls.Add(this.m_btnSave);
            this.Controls.Add(this.m_btnReturn);
            this.Controls.Add(this.m_gboXSH);
            this.Controls.Add(this.m_gboXXQ);
            this.Controls.Add(this.m_gboTYDL);
            this.Controls.Add(this.m_gboSMZL);
            this.Controls.Add(this.m_gboSMSJ);
            this.Controls.Add(this.m_gboPS);
            this.Controls.Add(this.m_gboXYN);
            this.Controls.Add(this.m_gboKWPT);
            this.Controls.Add(this.m_gboKWPX);
            this.Controls.Add(this.m_gboDrinking);
            this.Controls.Add(this.m_gboSmoke);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(701, 585);
            this.Name = "frmAddHabitQuick";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "快速添加 生活习惯";
            this.m_gboSmoke.ResumeLayout(false);
            this.m_gboSmoke.PerformLayout();
            this.m_gboDrinking.ResumeLayout(false);
            this.m_gboDrinking.PerformLayout();
            this.m_gboKWPX.ResumeLayout(false);
            this.m_gboKWPX.PerformLayout();
            this.m_gboKWPT.ResumeLayout(false);
            this.m_gboKWPT.PerformLayout();
            this.m_gboXYN.ResumeLayout(false);
            this.m_gboXYN.PerformLayout();
            this.m_gboPS.ResumeLayout(false);
            this.m_gboPS.PerformLayout();
            this.m_gboSMSJ.ResumeLayout(false);
            this.m_gboSMSJ.PerformLayout();
            this.m_gboSMZL.ResumeLayout(false);
            this.m_gboSMZL.PerformLayout();
            this.m_gboTYDL.ResumeLayout(false);
            this.m_gboTYDL.PerformLayout();
            this.m_gboXXQ.ResumeLayout(false);
            this.m_gboXXQ.PerformLayout();
            this.m_gboXSH.ResumeLayout(false);
            this.m_gboXSH.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
