/*
 * Runs the clinical pathway editing form, whose three tabs cover treatment, nursing and order
 * lines, lab items, and exam items. The handlers pass nearly all data work to the one controller
 * built in CreateController. The form itself does a few jobs: it checks order entry before saving
 * and turns the frequency fields on or off by order type. It also limits dosage keystrokes, builds
 * the dosage-unit filter text, and switches the lab page between single-item and group-set
 * layouts. The Load handler calls m_objController directly, so CreateController has to run before
 * the form loads.
 */
using System;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Cp.Gui.Control;

namespace jalmeDor.Cp.Dict.Gui
{
    /// <summary>
    /// <br>[功能描述]： 临床路径各项设置：护理、诊疗、医嘱、化验与检查项目。</br>
    /// </summary>
    public partial class frmCpEditOrder_Dalvaria : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// None of the handlers in this class reads these public fields.
        /// </summary>
        public string m_strCpId = string.Empty;	//Cp_Id临床路径ID

        clsCtl_CpEditOrder_Dalvaria m_objController = null;
        public int m_intNode = 0;			//Node节点
        public int m_intListState = 0;	//List是否存在数据
        public jalmeDor.Cp.ValueObject.clsCpNurseDic_VO[] lstNurseVONode = null;			//护理
        public jalmeDor.Cp.ValueObject.clsCpTreatDic_VO[] lstTreatVONode = null;			//治疗
        public jalmeDor.Cp.ValueObject.clsCpOrderDict_VO[] lstOrderVONode = null;			//医嘱

        #region 临床路径各项设置：护理、诊疗、医嘱
        public frmCpEditOrder_Dalvaria()
        {
            InitializeComponent();
        }

        //创建医师医嘱Controller
        public override void CreateController()
        {
            // The same instance is kept twice: typed, for the calls in this class, and as the base
            // controller type for the base form. Set_GUI_Apperance then receives this form.
            m_objController = new clsCtl_CpEditOrder_Dalvaria();
            this.objController = m_objController as jalmeDor.Base.Gui.clsController_Base;

            this.objController.Set_GUI_Apperance(this);
        }
        #endregion

        private void frmCpEditOrder_Dalvaria_Load(object sender, EventArgs e)
        {
            // The dictionary loads come first, so the order controls have their lists before the
            // defaults below are set.
            m_objController.m_mthInitData();		//初始化默认
            m_objController.m_lngAddPerformFreq();	//执行频次
            m_objController.m_lngAddTimeUnit();	//时间单位

            m_objController.m_lngAddTypeName();	//类别名称

            // Setting index 0 (the first item) raises SelectedIndexChanged, which takes its else
            // branch and enables the frequency box.
            m_cboReapt_Indictator.SelectedIndex = 0;
            chkImport.Checked = true;
            m_objController.m_mthCpGetAllInfo();		//临床路径类别描述

            // The lab and exam tabs are set up last and do not depend on the order defaults above.
            this.m_objController.m_mthLisInitData();
            this.m_objController.m_mthCheckInitData();
        }

        //诊疗新增行按钮
        private void btnTreatAdd_Click(object sender, EventArgs e)
        {
            // Focus goes back to the entry box. Enter there moves focus to this button (see
            // txtTreatMent_KeyDown), so rows can be added by pressing Enter repeatedly.
            m_objController.m_mthCpTreatAddToListview();	//治疗
            this.txtTreatMent.Focus();
        }

        private void btnNurseAdd_Click(object sender, EventArgs e)
        {
            // Same keyboard loop as treatment: txtNurse_KeyDown sends Enter to this button, and
            // focus comes back here after the add.
            m_objController.m_mthCpNurseAddToListview();	//护理
            this.txtNurse.Focus();
        }

        //诊疗删除按钮
        private void btnTreatDel_Click(object sender, EventArgs e)
        {
            m_objController.m_mthTreatDelSingleRow();	//诊疗细览
        }

        private void btnNurseDel_Click(object sender, EventArgs e)
        {
            m_objController.m_mthNurseDelSingleRow();	//护理细览

        }

        //界面退出按钮事件
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //删除新增的明细单行
        private void btnOrderSingDel_Click(object sender, EventArgs e)
        {
            m_objController.m_GroupDtailDel();
        }

        //医嘱新增行
        private void btnSingle_Click(object sender, EventArgs e)
        {
            // Checks run in order and stop at the first failure. The three general checks also put
            // focus on the missing field; the drug checks below only show a message.
            if (m_txtOrderClass.Text == "")
            {
                MessageBox.Show("医嘱类别不能为空", "系统提示");
                m_txtOrderClass.Focus();
                return;
            }
            if (m_txtOrderName.Text == "")
            {
                MessageBox.Show("医嘱内容不能为空", "系统提示");
                m_txtOrderName.Focus();
                return;
            }
            if (m_cboReapt_Indictator.Text == "")
            {
                MessageBox.Show("医嘱类型不能为空", "系统提示");
                m_cboReapt_Indictator.Focus();
                return;
            }
            // Drug orders (药疗) need more fields. Long-term orders need a frequency, and every drug
            // order needs dosage, unit and usage. Example: 药疗 + 临时 with dosage 2, unit mg, usage
            // filled and no frequency passes, because frequency is tested only for 长期.
            if (m_txtOrderClass.Text == "药疗")
            {
                if (m_cboReapt_Indictator.Text == "长期")
                {
                    if (string.IsNullOrEmpty(m_txtFreq.Text))
                    {
                        MessageBox.Show("请输入执行频率！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                if ((string.IsNullOrEmpty(m_txtDosage.Text)) || (string.IsNullOrEmpty(m_txtUnits.Text)))
                {
                    MessageBox.Show("请输入剂量及单位", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (string.IsNullOrEmpty(m_txtUser.Text))
                {
                    MessageBox.Show("请输入用法", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // After the save, focus moves to the 新增 button, whose click calls ClearControl for the
            // next order.
            m_objController.SaveOrder();	//保存医嘱行
            this.btnEmpty.Focus();
        }

        private void txtTreatMent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnTreatAdd.Focus();
            }
        }

        private void txtNurse_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnNurseAdd.Focus();
            }
        }

        private void m_txtOrderName_Enter(object sender, EventArgs e)
        {
            m_objController.m_mthFindDicineItem1();
        }

        private void m_txtUser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // A disabled frequency box means a temporary order. Enter then takes the
                // highlighted usage, when a row is highlighted, and jumps to save, skipping
                // frequency.
                if (!m_txtFreq.Enabled)
                {
                    if (m_txtUser.m_listView.SelectedItems.Count > 0)
                        m_txtUser.Text = m_txtUser.m_listView.SelectedItems[0].SubItems[1].Text.Trim();
                    m_txtUser.m_blnEnterShowList = false;
                    this.btnOrderAdd.Focus();
                }
            }
        }

        private void btnChild_Click(object sender, EventArgs e)
        {
            m_objController.m_mthSetChild();
        }

        private void dgvOrder_CurrentCellChanged(object sender, EventArgs e)
        {
            m_objController.m_mthShowSelectedDgvRow();
        }

        private void btnEmpty_Click(object sender, EventArgs e)
        {
            m_objController.ClearControl();
        }

        private void m_txtOrderClass_FocusNextControl(object sender, EventArgs e)
        {
            m_txtOrderName.Focus();
        }

        private void m_txtFreq_FocusNextControl(object sender, EventArgs e)
        {
            btnOrderAdd.Focus();
        }

        //退出事件
        private void btnExit_Click_1(object sender, EventArgs e)
        {
            // Only this exit calls ShowDetail and sets DialogResult to OK before closing. The
            // exits on the lab and exam tabs just close, so a caller that opened the form as a
            // dialog can tell them apart.
            m_objController.ShowDetail();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_txtOrderClass_TextChanged(object sender, EventArgs e)
        {
            // Changing the class clears the item text and its Tag, so an item picked under the
            // previous class cannot be saved under the new one.
            m_txtOrderName.Text = "";
            m_txtOrderName.Tag = "";
        }

        private void m_txtOrderName_TextChanged(object sender, EventArgs e)
        {
            // Only typing while the box has focus rebuilds the lookup SQL. Changes made by code,
            // such as the clearing in m_txtOrderClass_TextChanged, do not.
            if (m_txtOrderName.Focused)
            {
                m_objController.m_mthSetFindSQL();
            }
        }

        private void m_txtOrderName_Enter_1(object sender, EventArgs e)
        {
            m_objController.m_mthFindDicineItem1();
        }

        private void m_txtDosage_TextChanged(object sender, EventArgs e)
        {
            // Builds the unit filter from the units box's own text, not the dosage text, with the
            // same expression as m_txtUnits_TextChanged. Single quotes are doubled and % signs
            // removed, and only the input_code side is upper-cased. Example: "m'g%" gives
            // input_code like 'M''G%' or dosage_units like 'm''g%'.
            m_txtUnits.m_strSQLPage = "input_code like '" + m_txtUnits.Text.Trim().Replace("'", "''").Replace("%", "").ToUpper() + "%' or dosage_units like '" + m_txtUnits.Text.Trim().Replace("'", "''").Replace("%", "") + "%'";
        }

        private void m_txtDosage_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs only while the popup is showing and a row is highlighted. It multiplies the
            // typed dosage by that row's Tag and writes the product into sub-items 0 and 2 and the
            // typed text into sub-item 1. Example: typed 2 and Tag 0.5 give "1", "2", "1".
            if (m_txtDosage.m_listView.SelectedItems.Count > 0)
                if (m_txtDosage.m_listView.Visible)
                {
                    try
                    {
                        double dosage = Convert.ToDouble(m_txtDosage.Text) * Convert.ToDouble(m_txtDosage.m_listView.SelectedItems[0].Tag);

                        m_txtDosage.m_listView.SelectedItems[0].SubItems[0].Text = dosage.ToString();
                        m_txtDosage.m_listView.SelectedItems[0].SubItems[1].Text = m_txtDosage.Text;
                        m_txtDosage.m_listView.SelectedItems[0].SubItems[2].Text = dosage.ToString();
                    }
                    catch { }
                }
        }

        private void m_txtDosage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The range '.'..'9' without '/' allows '.' and the digits 0–9. Backspace (8) is the
            // only other key allowed through; every other character is marked handled and dropped.
            if (!((e.KeyChar >= '.' && e.KeyChar <= '9' && e.KeyChar != '/')))
            {
                if (e.KeyChar == 8)
                {
                    return;
                }
                e.Handled = true;
            }
        }

        private void m_txtDosage_Enter(object sender, EventArgs e)
        {
            // Fetches the item's specification each time the dosage box gets focus, before KeyUp
            // uses the popup rows.
            m_objController.m_mthGetSpec();		//获取剂量的规格

        }

        private void m_txtUnits_TextChanged(object sender, EventArgs e)
        {
            m_txtUnits.m_strSQLPage = "input_code like '" + m_txtUnits.Text.Trim().Replace("'", "''").Replace("%", "").ToUpper() + "%' or dosage_units like '" + m_txtUnits.Text.Trim().Replace("'", "''").Replace("%", "") + "%'";
        }

        private void m_txtUnits_Enter(object sender, EventArgs e)
        {
            // Refreshes the unit choices each time the units box gets focus.
            m_objController.m_mthSetDosageUnit();
        }

        private void m_txtFreq_TextChanged(object sender, EventArgs e)
        {
            // Runs on every frequency change. That includes the clearing done when a temporary
            // order is chosen, but only if the text was not already empty.
            m_objController.InitialNum();
        }

        private void m_txtFreq_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Copies the first column of the highlighted row, when a row is highlighted.
                if (m_txtFreq.m_listView.SelectedItems.Count > 0)
                    m_txtFreq.Text = m_txtFreq.m_listView.SelectedItems[0].SubItems[0].Text;
                m_txtFreq.m_blnEnterShowList = false;
                this.btnOrderAdd.Focus();
            }
        }

        private void m_cboReapt_Indictator_KeyDown(object sender, KeyEventArgs e)
        {
            // These checks run on every key and use the index before the key takes effect, so they
            // repeat what SelectedIndexChanged does. Index 1 (临时) clears and disables frequency,
            // count, interval and time unit. Index 0 turns only frequency back on, and the other
            // three stay disabled as the designer left them.
            if (m_cboReapt_Indictator.SelectedIndex == 1)
            {
                m_txtFreq.Text = "";
                m_txtFreq.Enabled = false;
                m_txtNum.Text = "";
                m_txtNum.Enabled = false;
                m_txtda.Text = "";
                m_txtda.Enabled = false;
                m_cboTimeUnit.Text = "";
                m_cboTimeUnit.Enabled = false;
            }
            else
            {
                m_txtFreq.Enabled = true;
            }
            // Enter applies the same rule again and then moves focus to the order class box.
            if (e.KeyCode == Keys.Return)
            {
                if (m_cboReapt_Indictator.SelectedIndex == 1)
                {
                    m_txtFreq.Text = "";
                    m_txtFreq.Enabled = false;
                    m_txtNum.Text = "";
                    m_txtNum.Enabled = false;
                    m_txtda.Text = "";
                    m_txtda.Enabled = false;
                    m_cboTimeUnit.Text = "";
                    m_cboTimeUnit.Enabled = false;
                }
                else
                {
                    m_txtFreq.Enabled = true;
                }
                this.m_txtOrderClass.Focus();
            }
        }

        private void m_cboReapt_Indictator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the second item, 临时. A temporary order has no frequency, so all four
            // frequency-related fields are emptied and locked.
            if (m_cboReapt_Indictator.SelectedIndex == 1)
            {
                m_txtFreq.Text = "";
                m_txtFreq.Enabled = false;
                m_txtNum.Text = "";
                m_txtNum.Enabled = false;
                m_txtda.Text = "";
                m_txtda.Enabled = false;
                m_cboTimeUnit.Text = "";
                m_cboTimeUnit.Enabled = false;
            }
            else
            {
                m_txtFreq.Enabled = true;
            }
        }

        #region 检验
        private void tlvLisType_Enter(object sender, EventArgs e)
        {
            m_objController.m_mthGetLisTypeList();
        }

        private void tlvLisType_TextChanged(object sender, EventArgs e)
        {
            // Each type change reloads the candidate lab items for the new type.
            m_objController.m_mthGetLisDicItemByLisType();
        }

        private void tlvLisSamp_Enter(object sender, EventArgs e)
        {
            m_objController.m_mthGetLisSamp();
        }

        private void tlvLisGroup_Enter(object sender, EventArgs e)
        {
            m_objController.m_mthGetGroupItemDList();
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // The Tag is reset in both modes, so a group chosen before the switch does not carry
            // over.
            tlvLisGroup.Tag = "";
            // Group-set mode: shows the group picker and the select-all/clear buttons, hides the
            // text filter and empties the item list until a group is picked.
            if (radioButton1.Checked == true)
            {
                tlvLisGroup.Text = "";
                tlvLisGroup.Enabled = true;
                tlvLisGroup.ReadOnly = false;
                tlvLisGroup.Visible = true;
                m_txtItemFilter.Text = "";
                m_txtItemFilter.Visible = false;
                lsvLisDicItem.Items.Clear();
                tlvLisGroup.Focus();
                btnLisSelect.Visible = true;
                btnLisUnSelect.Visible = true;
            }
            else
            {
                // Single-item mode: hides the group controls, then reloads the items for the
                // current type and applies the filter text.
                lsvLisDicItem.Items.Clear();
                m_txtItemFilter.Visible = true;
                tlvLisGroup.Text = "";
                tlvLisGroup.Visible = false;
                btnLisSelect.Visible = false;
                btnLisUnSelect.Visible = false;
                m_objController.m_mthGetLisDicItemByLisType();
                m_objController.m_lsvClinic_item_dictByFilter();
            }
        }
        private void tlvLisGroup_TextChanged(object sender, EventArgs e)
        {
            // Each change in the group box refills the item list for the group.
            m_objController.setLab_Test_Items_Group();
        }

        private void m_txtItemFilter_TextChanged(object sender, EventArgs e)
        {
            m_objController.m_lsvClinic_item_dictByFilter();
        }

        private void btnLisSelect_Click(object sender, EventArgs e)
        {
            m_objController.m_mthCheckAllLisDicItem();
        }

        private void btnLisUnSelect_Click(object sender, EventArgs e)
        {
            m_objController.m_mthUnCheckAllLisDicItem();
        }

        private void btnLisNew_Click(object sender, EventArgs e)
        {
            // Only the input side is reset, and the pathway list lsvLisCp keeps its rows. Clearing
            // tlvLisType fires its TextChanged and reloads items, which is why lsvLisDicItem is
            // cleared after it.
            tlvLisExcDept.Text = "";
            tlvLisGroup.Text = "";
            m_txtItemFilter.Text = "";
            tlvLisType.Text = "";
            lsvLisDicItem.Items.Clear();
            tlvLisSamp.Text = "";
            m_txtLisSamp.Text = "";
        }

        private void btnLisExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnLisSave_Click(object sender, EventArgs e)
        {
            m_objController.m_mthAddLisItemToCp();
        }

        private void lsvLisDicItem_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // In single-item mode, checking an unchecked item unchecks all others, so at most one
            // stays checked. Each uncheck raises ItemCheck again with the current state checked,
            // so the test fails and no recursion follows. Group mode allows many checks.
            if (radioButton2.Checked == true && e.CurrentValue == 0)
            {
                int intIndex = e.Index;
                for (int i = 0; i < this.lsvLisDicItem.Items.Count; i++)
                {
                    if (i != intIndex)
                    {
                        this.lsvLisDicItem.Items[i].Checked = false;
                    }
                }
            }
        }

        private void btnLisDel_Click(object sender, EventArgs e)
        {
            m_objController.m_mthDelLisItemFromCp();
        }

        #endregion

        #region 检查
        private void tlvCheckType_Leave(object sender, EventArgs e)
        {
            // The exam class is applied when the box loses focus, not on each keystroke as the
            // subclass box is.
            m_objController.m_mthSelectEXAM_CLASS();
        }

        private void tlvCheckTypeSub_Enter(object sender, EventArgs e)
        {
            m_objController.m_mthGetCheckTypeSub();
        }

        private void tlvCheckTypeSub_TextChanged(object sender, EventArgs e)
        {
            // Each subclass change refreshes the exam item list.
            m_objController.m_lsvSetExamineItem();
        }

        private void btnCheckNew_Click(object sender, EventArgs e)
        {
            // Clearing the type box starts nothing, since it reacts only to Leave. Clearing the
            // subclass box fires its TextChanged before the item list is emptied on the last line.
            // The pathway list lsvCheckCp is not touched.
            tlvCheckDept.Text = "";
            tlvCheckType.Text = "";
            tlvCheckTypeSub.Text = "";
            lsvCheckDicItem.Items.Clear();

        }

        private void btnCheckSave_Click(object sender, EventArgs e)
        {
            m_objController.m_mthAddCheckItemToCp();
        }

        private void btnCheckDel_Click(object sender, EventArgs e)
        {
            m_objController.m_mthDelCheckItemFromCp();
        }

        private void btnCheckExit_Click(object sender, EventArgs e)
        {
            // Closes without ShowDetail and without setting a DialogResult, as the lab exit does.
            this.Close();
        }

        #endregion
    }
}
