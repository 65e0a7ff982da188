/*
 * A Windows Forms user control holds the detail fields of one inpatient order. On load it fills
 * its combo boxes and reads hospital-level system settings, which decide which fields are visible
 * and how wide they are. Enter, and for most fields the Right arrow, pass focus along a fixed
 * field chain in setTheControlOrder, which skips disabled fields and calls m_mthEndInput at the
 * end of the chain. The execute-type combo decides which date, days and total fields are enabled.
 * The dosage, frequency and days fields feed two quantity calculations. Many handlers cast
 * ParentForm to frmBIHOrderInput and read the order grid, category table and flags held there, so
 * the control only works inside that form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Login;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Control;

namespace jalmeDor.Ipd.Doctor.Gui.Control
{
    public partial class ctlBIHOrderDetail : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Runs once when the control is loaded. It fills the execute-type and dispensing combos,
        /// sets up the charge-flag combo and focus highlighting, then applies system settings that
        /// change the layout for the current hospital and derived version.
        /// </summary>
        private void ctlBIHOrderDetail_Load(object sender, EventArgs e)
        {
            // Stops here in the designer, so the designer never reads the global login and
            // parameter objects below.
            if (this.DesignMode) return;

            //初始化执行类别
            m_cboExecuteType.m_intAddItem("1", "1-长期", "1");
            m_cboExecuteType.m_intAddItem("2", "2-临时", "2");
            m_cboExecuteType.m_intAddItem("3", "3-带药", "3");
            // Selects "1-长期". The IDs "1", "2" and "3" are the values that
            // ExecuteType_SelectedIndexChanged parses back into an execute type.
            this.m_cboExecuteType.SelectedIndex = 0;
            //是否摆药
            this.m_cboRepare.Items.Add("摆药");
            this.m_cboRepare.Items.Add("不摆药");
            // Index -1 leaves the dispensing combo blank. m_chkIsRepare_CheckedChanged enables it
            // and selects an item only when the checkbox is ticked on a non-long-term order.
            this.m_cboRepare.SelectedIndex = -1;
            //初始费用类型
            this.SetComboBoxRepare();
            // Stays disabled until m_chkIsRepare_CheckedChanged turns it on.
            this.m_cboRepare.Enabled = false;
            //注册高亮度
            Color colorTemp = Color.FromArgb(222, 239, 165);
            // Registers every control in this container, so each one gets the light green
            // highlight when it has focus.
            ctlCtl_HighLightFocus m_HighLightFocus = new ctlCtl_HighLightFocus(colorTemp);
            m_HighLightFocus.m_mthAddControlInContainer(this);
            //医生可输入住院医嘱
            int intIsDoctor = -1;
            clsDcl_InputOrder ObjDcl_InputOrder = new clsDcl_InputOrder();
            //医生是不是只能输入临时医嘱
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1066", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intIsDoctor);
            // int.TryParse writes 0 into the out value when parsing fails, so a missing or
            // non-numeric setting leaves blnInputIsDoctor false. The earlier -1 never survives the
            // call.
            this.blnInputIsDoctor = (intIsDoctor == 1);
            m_strMedDept = new System.Collections.Generic.List<string>(3);
            //第三级子医嘱输入控制
            intIsDoctor = -1;
            // The same TryParse rule applies here: an empty or non-numeric value becomes 0, which
            // takes the branch below and hides the execution-count field.
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1079", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intIsDoctor);
            ObjDcl_InputOrder = null;
            //不显示执行次数
            if (intIsDoctor == 0)
            {
                this.m_lblExecTime.Visible = false;
                this.m_txtExeTimes.Visible = false;
                // Stretches the remark box so its right edge lines up with the hidden count box's
                // right edge. For example, remark at X=100 and count box at X=400 with width 60
                // gives a width of 400-100+60 = 360.
                m_txtREMARK_VCHR.Width = m_txtExeTimes.Location.X - m_txtREMARK_VCHR.Location.X + m_txtExeTimes.Width;
            }
            //控制录入输液标签
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1150", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {

            }
            //特定医院版本读取参数3068
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ELLANO)
            {
                // Parameter 3068 is read only for ELLANO. Other hjalririas keep m_strZYGY3y as it
                // was.
                this.m_strZYGY3y = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_glsGettokenNoBlank(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("3068", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), '*');
            }
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.NewTown))
            {
                //该版本隐藏常用项目菜单
                this.m_mnuCommonItems.Visible = false;
            }
        }

        /// <summary>
        /// 自定义初始化费用标志下拉框
        /// </summary>
        private void SetComboBoxRepare()
        {
            // The handler is removed before the items are cleared and re-added, so neither the
            // clearing nor setting index 0 fires m_cboRateType_SelectedIndexChanged. Removing and
            // then adding again keeps one subscription if there was one before.
            this.m_cboRateType.SelectedIndexChanged -= new System.EventHandler(this.m_cboRateType_SelectedIndexChanged);
            this.m_cboRateType.Items.Clear();
            //增加自定义信息；
            this.m_cboRateType.m_intAddItem("0", "1-否", "1");
            this.m_cboRateType.m_intAddItem("1", "2-是", "2");

            // Index 0 is the "1-否" item, whose ID is "0".
            this.m_cboRateType.SelectedIndex = 0;
            this.m_cboRateType.SelectedIndexChanged += new System.EventHandler(this.m_cboRateType_SelectedIndexChanged);
        }

        private void ctlBIHOrderDetail_Resize(object sender, System.EventArgs e)
        {
            //重画背景
            m_lblBackground.Location = new Point(0, 0);
            // Keeps the background label one pixel smaller than the control in each direction, so
            // it follows every resize.
            m_lblBackground.Size = new System.Drawing.Size(this.Width - 1, this.Height - 1);
        }

        /// <summary>
        /// Checks the dosage when Enter is pressed. Only a positive number lets AutoFillData run
        /// and focus move on. Any other key is ignored.
        /// </summary>
        private void m_txtDosage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                double dbTemp = -1;
                // Blank text skips parsing. Text that fails to parse is swallowed by the empty
                // catch. Both leave dbTemp at -1.
                if (m_txtDosage.Text.Trim() != "")
                {
                    try
                    {
                        dbTemp = double.Parse(m_txtDosage.Text.Trim());
                    }
                    catch
                    {
                    }
                }
                // Zero, negative, blank or non-numeric dosage keeps focus in the box and returns
                // early, so the navigation block below is never reached.
                if (dbTemp <= 0)
                {
                    m_txtDosage.Focus();
                    return;
                }
                this.AutoFillData();
            }

            // Reached on Enter only after the dosage check passed and AutoFillData has run.
            if (e.KeyCode == Keys.Return)
            {
                setTheControlOrder(((System.Windows.Forms.TextBox)sender).Name);
            }
        }

        /// <summary>
        /// 自动计算药品数量 检验项目没有计算
        /// </summary>
        /// <returns></returns>
        private int AutoFillPZData()
        {
            //需要加入的变量
            //频次数量 频次ID 剂量数量
            int a;
            // -1 works as a "not parsed" marker. A parse failure leaves it in place, and the check
            // below treats it as missing.
            decimal doclDosage = -1;
            decimal doclFreqCount = -1;
            decimal docldrugget = -1;
            decimal iPrice_DEC = -1;

            //赋值
            try
            {
                //剂量数量
                doclDosage = decimal.Parse(this.m_txtDosage.Text);
            }
            catch
            {
            }
            //药品价格
            try
            {
                // A null Tag throws inside the try, so the divisor stays -1 and the method returns
                // 1 below without touching m_txtGet.
                iPrice_DEC = decimal.Parse(this.m_txtPrice.Tag.ToString());
            }
            catch
            {
            }

            a = 1;
            // Negative or unparsed dosage, or a divisor that is not positive, returns 1 (not -1)
            // and leaves the quantity box unchanged. A dosage of exactly 0 passes this check and
            // produces a quantity of 0.
            if (doclDosage < 0 || iPrice_DEC <= 0)
            {
                return 1;
            }
            //频次ID
            string strFreqID = "";
            if (this.m_txtExecuteFreq.Tag != null)
                strFreqID = this.m_txtExecuteFreq.Tag.ToString();
            // A missing frequency ID returns -1.
            if (strFreqID == string.Empty) return -1;
            long lngDays = 1;

            this.m_objTempFreq = GetFreqVoByFreqID(strFreqID.Trim() );
            // An ID that GetFreqVoByFreqID cannot resolve also returns -1. The found value object
            // is kept in m_objTempFreq for later use.
            if (this.m_objTempFreq == null) return -1;

            //剂型的判断
            if (((frmBIHOrderInput)this.ParentForm).m_intTypePControl == 0)
            {
                //西药带草药带小数
                docldrugget = doclDosage * m_objTempFreq.m_intTimes * a / iPrice_DEC;
            }
            else
            {
                // In this branch m_objCurrentDic must be set, because its category ID is read
                // directly. Categories listed in the parent's m_lstDecimalOrderInput may keep
                // fractions; all others are rounded up per dose.
                if (!((frmBIHOrderInput)this.ParentForm).m_lstDecimalOrderInput.Contains(this.m_objCurrentDic.m_strOrderCateID))
                {
                    // Rounds up the units per dose before multiplying by times. For example,
                    // dosage 200, divisor 125 and 3 times give Ceiling(1.6)=2, and 2*3 = 6.
                    docldrugget = Decimal.Ceiling(doclDosage / iPrice_DEC) * m_objTempFreq.m_intTimes * a;
                }
                else
                {
                    // Categories that allow decimals skip the per-dose rounding. The same example
                    // gives 200/125*3 = 4.8.
                    docldrugget = doclDosage / iPrice_DEC * m_objTempFreq.m_intTimes * a;
                }
            }

            //重算药品数量
            if (!((frmBIHOrderInput)this.ParentForm).m_lstDecimalOrderInput.Contains(this.m_objCurrentDic.m_strOrderCateID))
            {
                // Rounds up the total for categories not in the decimal list. In the
                // m_intTypePControl==0 branch, 200*3/125 = 4.8 becomes 5 here.
                docldrugget = Decimal.Ceiling(docldrugget);
            }
            if (docldrugget < 0)
            {
                return -1;
            }
            // Writes the result as plain decimal text, with no unit, and returns 1 for success.
            this.m_txtGet.Text = System.Convert.ToString(docldrugget);
            return 1;
        }

        /// <summary>
        /// Computes the take-home total shown in m_txtGet2 as quantity times days, followed by the
        /// unit text. It only does this while the days box is enabled and editable; otherwise it
        /// clears the total.
        /// </summary>
        public void AutoFillData2()
        {
            int i = 1;
            // Both factors default to 1, so a blank or non-numeric days or quantity box counts as
            // 1. For example, days "7", quantity "2" and unit "片" give "14片". A blank days box
            // with quantity "2" gives "2片".
            decimal dblGet = 1;
            //判断是否需要自动计算

            if (m_txtDays.Enabled == true && m_txtDays.ReadOnly == false)
            {
                //表示可以计算
                //使用天数
                try
                {
                    i = int.Parse(m_txtDays.Text.Trim());
                }
                catch
                {
                }
                //用药量
                try
                {
                    dblGet = decimal.Parse(m_txtGet.Text.Trim());
                }
                catch
                {
                }
                //带药时，总量 = 用药量 * 使用天数
                m_txtGet2.Text = Convert.ToString(dblGet * i) + m_txtGetUnit.Text;
            }
            else
            {
                // When the days box is locked, no total is shown, so an old total does not remain
                // visible after a type change.
                m_txtGet2.Text = "";
            }
        }

        /// <summary>
        /// Enter moves to the quantity box and Left moves back to the dosage box, without going
        /// through setTheControlOrder.
        /// </summary>
        private void m_txtUse_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_txtGet.Focus();
            }
            else if (e.KeyCode == Keys.Left)
            {
                m_txtDosage.Focus();
            }
        }

        private void m_txtGet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // On Enter the quantity must parse as a positive number. Otherwise focus stays
                    // here and navigation is skipped.
                    double i = double.Parse(m_txtGet.Text.ToString().Trim());
                    if (i <= 0)
                    {
                        m_txtGet.Focus();
                        return;
                    }
                }
                catch
                {
                    m_txtGet.Focus();
                    return;
                }
            }

            // Right moves on without the check above, so a blank or invalid quantity can be left
            // with the arrow key.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Right)
            {
                setTheControlOrder(((System.Windows.Forms.TextBox)sender).Name);
            }
        }

        private void m_cboRateType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                setTheControlOrder(((System.Windows.Forms.Control)sender).Name);
            }
        }

        /// <summary>
        /// Asks for confirmation when the charge flag differs from RateTypeOldIndex. Declining
        /// restores that index and keeps focus on the combo, so the user cannot leave with an
        /// unconfirmed change.
        /// </summary>
        private void m_cboRateType_Leave(object sender, EventArgs e)
        {
            if (m_cboRateType.SelectedIndex != this.RateTypeOldIndex)
            {
                if (MessageBox.Show("确实要更改当前费用标志吗？", "提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    this.m_cboRateType.SelectedIndex = this.RateTypeOldIndex;
                    this.m_cboRateType.Focus();
                    return;
                }
            }
        }

        private void m_txtDays_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && m_txtDays.Enabled == true)
            {
                try
                {
                    // The parsed value is discarded. The parse only checks that the days text is
                    // an integer; if it is not, focus stays here.
                    int i = int.Parse(m_txtDays.Text.ToString().Trim());
                }
                catch
                {
                    m_txtDays.Focus();
                    return;
                }
                // Recomputes the take-home total only after the days value parsed as an integer.
                this.AutoFillData2();
            }

            // Right navigates even if the days text is invalid, because the check above applies
            // only to Enter.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Right)
            {
                setTheControlOrder(((System.Windows.Forms.TextBox)sender).Name);
            }
        }

        /// <summary>
        /// Leaving the days box by mouse or Tab also refreshes the total. The check only tests
        /// Enabled; AutoFillData2 checks ReadOnly itself.
        /// </summary>
        private void m_txtDays_Leave(object sender, EventArgs e)
        {
            if (m_txtDays.Enabled == true)
            {
                this.AutoFillData2();
            }
        }

        /// <summary>
        /// Enter or Right continues the field chain. Space starts adding a child order to the order
        /// selected in the parent form's grid, once the checks below pass.
        /// </summary>
        private void m_cboExecuteType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Right)
            {
                setTheControlOrder(((System.Windows.Forms.Control)sender).Name);
            }
            else if (e.KeyCode == Keys.Space)
            {
                // With no grid row selected, Space does nothing.
                if (((frmBIHOrderInput)this.ParentForm).m_dtvOrder.SelectedRows.Count > 0)//DatagridView 用的SelectedRows 属性表示选择行
                {
                    clsBIHOrder objOrderChild = (clsBIHOrder)((frmBIHOrderInput)this.ParentForm).m_dtvOrder.SelectedRows[0].Tag;//获得选择的子医嘱
                    clsT_aid_bih_ordercate_VO ordercate = null;                                     //获得子医嘱类型
                    // The category is looked up from the father order of the selected row's recipe
                    // number. GetTheFaterOrder is called once for the key check and once for the
                    // read.
                    if (((frmBIHOrderInput)this.ParentForm).m_htOrderCate.ContainsKey(((frmBIHOrderInput)ParentForm).GetTheFaterOrder(objOrderChild.m_intRecipenNo).m_strOrderDicCateID))
                    {
                        ordercate = ((frmBIHOrderInput)this.ParentForm).m_htOrderCate[((frmBIHOrderInput)ParentForm).GetTheFaterOrder(objOrderChild.m_intRecipenNo).m_strOrderDicCateID];
                    }
                    // A father category with m_intSAMEORDER_INT equal to 2 does not accept child
                    // orders. A category missing from the table does not block.
                    if (ordercate != null && ordercate.m_intSAMEORDER_INT == 2)//判断子医嘱输入类型
                    {
                        MessageBox.Show("不能为当前方号进行子医嘱操作!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    /*判断所选医嘱的状态是否是未保存或作废*/
                    if (objOrderChild.m_intStatus != (int)EnumOrderStatus.NotSave &&
                        objOrderChild.m_intStatus != (int)EnumOrderStatus.Delete)
                    {
                        // Only unsaved or voided orders can take a child order.
                        MessageBox.Show("不能为当前方号进行子医嘱操作!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    /*使用文件的局部变量判断是否更换了医嘱医生
                        未更换时只能为自己的医嘱添加子医嘱*/
                    if (!((frmBIHOrderInput)ParentForm).m_blnChangeCreator &&
                        !objOrderChild.m_strCreatorID.Equals(((frmBIHOrderInput)ParentForm).LoginInfo.m_strEmpID))
                    {
                        // If the parent form has not switched the creating doctor, the selected
                        // order must have been created by the logged-in employee.
                        MessageBox.Show("不能为别人的医嘱进行子医嘱操作!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    //判断界面的输入类型是否相同
                    if (objOrderChild.m_intSOURCETYPE_INT != ((frmBIHOrderInput)ParentForm).m_intSOURCETYPE_INT)
                    {
                        // The selected order's source type must match the parent form's current
                        // entry screen.
                        MessageBox.Show("医嘱录入类别界面不同的医嘱不能进行子医嘱操作!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    //------------子医嘱操作开始-----------》
                    m_txtRecipeNo.Text = ((clsBIHOrder)((frmBIHOrderInput)this.ParentForm).m_dtvOrder.SelectedRows[0].Tag).m_intRecipenNo.ToString().Trim();
                    // Focus must be on the recipe-number box before SendKeys, because the queued
                    // Enter goes to whichever control is active.
                    m_txtRecipeNo.Focus();
                    // Queues an Enter keystroke, so the recipe-number box's own key handling runs
                    // with the copied number as if the user had typed it.
                    SendKeys.Send("{Enter}");
                }
            }
        }

        /// <summary>
        /// Moves focus to the field that follows the named one. If that field is disabled, it calls
        /// itself with the next name, which skips it. The chain has no cycle, so the recursion
        /// always ends in m_mthEndInput, at the doctor list, the remark or count box, or any name
        /// not listed.
        /// </summary>
        public void setTheControlOrder(string m_strName)
        {
            {
                switch (m_strName)
                {
                    case "m_cboExecuteType":
                        if (this.m_txtOrderCate.Enabled == true)
                            this.m_txtOrderCate.Focus();
                        else
                            setTheControlOrder(m_txtOrderCate.Name);
                        break;
                    case "m_txtOrderCate":
                        if (this.m_txtRecipeNo.Enabled == true)
                            this.m_txtRecipeNo.Focus();
                        else
                            setTheControlOrder(m_txtRecipeNo.Name);
                        break;
                    case "m_txtRecipeNo":
                        if (this.m_txtOrderName.Enabled == true)
                            this.m_txtOrderName.Focus();
                        else
                            setTheControlOrder(m_txtOrderName.Name);
                        break;
                    case "m_txtOrderName":
                        if (this.m_txtOrderName2.Enabled == true && m_txtOrderName2.ReadOnly == false)
                            this.m_txtOrderName2.Focus();
                        else
                            setTheControlOrder(m_txtOrderName2.Name);
                        break;
                    case "m_txtOrderName2":
                        if (this.m_txtDosage.Enabled == true)
                            this.m_txtDosage.Focus();
                        else
                            setTheControlOrder(m_txtDosage.Name);
                        break;
                    // Drug, check and sample fields share this slot, and the first one that is
                    // enabled and visible gets focus. If none qualifies, control passes through
                    // the dosage-type case to the frequency field.
                    case "m_txtDosage":
                        if (this.m_txtDosageType.Enabled == true && this.m_txtDosageType.Visible)
                        {
                            this.m_txtDosageType.Focus();
                        }
                        else if (this.m_txtCheck.Enabled && this.m_txtCheck.Visible)
                        {
                            this.m_txtCheck.Focus();
                        }
                        else if (this.m_txtSample.Enabled && this.m_txtSample.Visible)
                        {
                            this.m_txtSample.Focus();
                        }
                        else
                            setTheControlOrder(m_txtDosageType.Name);
                        break;
                    case "m_txtDosageType":
                        if (this.m_txtExecuteFreq.Enabled == true)
                            this.m_txtExecuteFreq.Focus();
                        else
                            setTheControlOrder(m_txtExecuteFreq.Name);
                        break;
                    // The days box is reached from frequency only when it is enabled, which
                    // m_cboExecuteTypeChanged allows for take-home layouts. Otherwise the
                    // charge-flag combo follows.
                    case "m_txtExecuteFreq":
                        if (this.m_txtDays.Enabled == true)
                        {
                            this.m_txtDays.Focus();
                        }
                        else
                        {
                            if (m_cboRateType.Enabled == true)
                                m_cboRateType.Focus();
                            else
                                setTheControlOrder(m_cboRateType.Name);
                        }
                        break;
                    // The quantity box continues to days, or to the charge flag when days is
                    // disabled.
                    case "m_txtGet":
                        if (this.m_txtDays.Enabled == true)
                        {
                            this.m_txtDays.Focus();
                        }
                        else
                        {
                            setTheControlOrder(m_txtDays.Name);
                        }
                        break;
                    case "m_txtDays":
                        if (this.m_cboRateType.Enabled == true)
                            this.m_cboRateType.Focus();
                        else
                            setTheControlOrder(m_cboRateType.Name);
                        break;
                    case "m_txtATTACHTIMES_INT":
                        if (m_txtDoctorList.Enabled == true)
                        {
                            m_txtDoctorList.Focus();
                        }
                        else
                        {
                            setTheControlOrder(m_txtDoctorList.Name);
                        }
                        break;
                    case "m_txtDoctorList":
                        m_mthEndInput();
                        break;
                    // After the charge flag comes cboShiying, then the remark box.
                    case "m_cboRateType":
                        if (cboShiying.Enabled == true)
                        {
                            cboShiying.Focus();
                        }
                        else
                        {
                            setTheControlOrder(cboShiying.Name);
                        }
                        break;
                    case "cboShiying":
                        if (m_txtREMARK_VCHR.Enabled == true)
                            m_txtREMARK_VCHR.Focus();
                        else
                            setTheControlOrder(m_txtREMARK_VCHR.Name);
                        break;
                    case "m_txtREMARK_VCHR":
                        // Tests Visible, not Enabled, so the count box is skipped when the 1079
                        // setting hid it on load.
                        if (m_txtExeTimes.Visible)
                        {
                            m_txtExeTimes.Focus();
                        }
                        else
                        {
                            m_mthEndInput();
                        }
                        break;
                    case "m_txtExeTimes":
                        this.m_mthEndInput();
                        break;
                    // The second start-time picker jumps straight to the doctor list.
                    case "m_dtStartTime2":
                            if (m_txtDoctorList.Enabled == true)
                            {
                                m_txtDoctorList.Focus();
                            }
                            else
                            {
                                setTheControlOrder(m_txtDoctorList.Name);
                            }
                            break;
                    case "m_txtSample":
                        if (m_txtExecuteFreq.Enabled == true)
                        {
                            m_txtExecuteFreq.Focus();
                        }
                        else
                        {
                            setTheControlOrder(m_txtExecuteFreq.Name);
                        }
                        break;
                    case "m_txtCheck":
                        if (m_txtExecuteFreq.Enabled == true)
                        {
                            m_txtExecuteFreq.Focus();
                        }
                        else
                        {
                            setTheControlOrder(m_txtExecuteFreq.Name);
                        }
                        break;
                    case "end":
                        m_mthEndInput();
                        break;
                    // Every name not listed here, such as the checkboxes that forward their own
                    // names, ends input at once.
                    default:
                        m_mthEndInput();
                        break;
                }
            }
        }


        /// <summary>
        /// Passes false so a newly chosen temporary type clears the execution count. For the
        /// NewTown version, switching to long-term also restores the current dictionary item's
        /// default frequency.
        /// </summary>
        public void m_cboExecuteType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //调用方法
            this.ExecuteType_SelectedIndexChanged(false);
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.NewTown))
            {
                if (m_cboExecuteType.SelectedIndex == 0 && m_objCurrentDic != null)
                {
                    //长期需要填充频率本身的默认值
                    for (int i = 0; i < m_arrFreq.Length; i++)
                    {
                        // The loop does not stop at the first match, so if several entries share
                        // an ID, the last one wins. If no entry matches, the frequency box keeps
                        // its old value.
                        if (m_arrFreq[i].m_strFreqID == m_objCurrentDic.m_strFREQID_CHR)
                        {
                            (this.m_txtExecuteFreq).Tag = m_arrFreq[i].m_strFreqID;
                            (this.m_txtExecuteFreq).Text = m_arrFreq[i].m_strFreqName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 当下拉切换的处理
        /// </summary>
        /// <param name="p_blnIsModifyOrder">传入的标志是否修改医嘱，控制是否清空文本框</param>
        public void ExecuteType_SelectedIndexChanged(bool p_blnIsModifyOrder)
        {
            // Turns the selected item's ID ("1", "2" or "3") into the execute type.
            int _intExecuteType = clsConverter.ToInt(m_cboExecuteType.m_strGetID(m_cboExecuteType.SelectedIndex));
            //判断是不是第三级子医嘱 长期医嘱分类，不用管了
            if (IsSubOrder && this.ParentOrder != null)
            {
                clsT_aid_bih_ordercate_VO ordercate = null;
                if (((frmBIHOrderInput)this.ParentForm).m_htOrderCate.ContainsKey(this.ParentOrder.m_strOrderDicCateID))
                {
                    ordercate = ((frmBIHOrderInput)this.ParentForm).m_htOrderCate[this.ParentOrder.m_strOrderDicCateID];
                }
                // A child order whose parent category equals the parent form's
                // m_strMID_MEDICINE_CHR always gets the take-home layout (type 3), whatever the
                // combo shows.
                if (ordercate != null && ordercate.m_strORDERCATEID_CHR.Equals(((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strMID_MEDICINE_CHR))
                {
                    _intExecuteType = 3;
                }
            }
            //更换下拉框项目
            m_cboExecuteTypeChanged(p_blnIsModifyOrder, _intExecuteType);
            //判断是否切换后显示的是医嘱分类视图
            if (this.m_txtOrderName.Tag != null && this.m_txtOrderName.Tag is clsBIHOrderDic)
            {
                // The order-name Tag is only used when it holds a clsBIHOrderDic. Any other Tag
                // skips the category view update.
                clsBIHOrderDic _objVoDRUGDIC = (clsBIHOrderDic)this.m_txtOrderName.Tag;
                OrderCateViewControl(_objVoDRUGDIC);
            }
        }

        /// <summary>
        /// Enables or disables the input fields for execute type 1, 2 or 3. Any other value changes
        /// nothing. p_blnIsModifyOrder only matters for ordinary temporary orders.
        /// </summary>
        public void m_cboExecuteTypeChanged(bool p_blnIsModifyOrder, int m_intExecuteType)
        {
            switch (m_intExecuteType)
            {
                case 1: //长期
                    // Long-term orders keep their attach-times text and use the start and finish
                    // pickers. Days and total are hidden because only take-home orders have a day
                    // count.
                    this.m_txtATTACHTIMES_INT.Enabled = true;
                    this.m_txtDays.Enabled = false;
                    this.m_dtStartTime2.Enabled = true;
                    this.m_dtStartTime2.BackColor = Color.White;
                    this.m_dtFinishTime2.Enabled = true;
                    this.m_dtFinishTime2.BackColor = Color.White;
                    this.m_txtExecuteFreqControl(true);
                    //带药才有周期天数
                    this.m_txtDays.Visible = false;
                    this.m_txtDays.Enabled = false;
                    this.m_lblDay.Visible = false;
                    this.m_txtGet2.Visible = false;
                    break;
                case 2://临时
                    // For FENREREL with m_intFlag 3, a temporary order is laid out like take-home,
                    // with days and total shown. The type combo is locked so the choice can't
                    // change.
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.FENREREL && m_intFlag == 3)
                    {
                        // The type combo is disabled so this layout stays fixed. Attach times is
                        // forced to "0" and the date pickers are greyed, as for take-home orders.
                        this.m_cboExecuteType.Enabled = false;
                        this.m_txtATTACHTIMES_INT.Text = "0";
                        this.m_txtATTACHTIMES_INT.Enabled = false;
                        this.m_dtStartTime2.Enabled = false;
                        this.m_dtStartTime2.BackColor = System.Drawing.SystemColors.Control;
                        this.m_dtFinishTime2.Enabled = false;
                        this.m_dtFinishTime2.BackColor = System.Drawing.SystemColors.Control;
                        this.m_txtExecuteFreqControl(true);
                        this.m_txtDays.Visible = true;
                        this.m_txtDays.Enabled = true;
                        this.m_lblDay.Visible = true;
                        this.m_txtGet2.Visible = true;
                        m_txtDays.Enabled = true;
                    }
                    else
                    {
                        // For ordinary temporary orders, attach times is set to "0" and the dates
                        // and days are locked. m_txtExecuteFreqControl is not called here, so the
                        // frequency field keeps its previous state.
                        this.m_txtATTACHTIMES_INT.Text = "0";
                        this.m_txtATTACHTIMES_INT.Enabled = false;
                        this.m_dtStartTime2.Enabled = false;
                        this.m_dtStartTime2.BackColor = System.Drawing.SystemColors.Control;
                        this.m_dtFinishTime2.Enabled = false;
                        this.m_dtFinishTime2.BackColor = System.Drawing.SystemColors.Control;
                        this.m_txtDays.Visible = false;
                        this.m_txtDays.Enabled = false;
                        this.m_lblDay.Visible = false;
                        this.m_txtGet2.Visible = false;
                        m_txtDays.Enabled = false;
                        //临时的 显示
                        if (!p_blnIsModifyOrder)//确定从新切换而来
                        {
                            // Skipped when an existing order is loaded for editing, so its saved
                            // count is kept.
                            m_txtExeTimes.Text = string.Empty;
                        }
                    }
                    break;
                // Take-home orders lock the dates and enable days and total, so AutoFillData2 can
                // compute quantity times days.
                case 3: //带药
                    this.m_txtATTACHTIMES_INT.Text = "0";
                    this.m_txtATTACHTIMES_INT.Enabled = false;
                    this.m_dtStartTime2.Enabled = false;
                    this.m_dtStartTime2.BackColor = System.Drawing.SystemColors.Control;
                    this.m_dtFinishTime2.Enabled = false;
                    this.m_dtFinishTime2.BackColor = System.Drawing.SystemColors.Control;
                    this.m_txtExecuteFreqControl(true);
                    this.m_txtDays.Visible = true;
                    this.m_txtDays.Enabled = true;
                    this.m_lblDay.Visible = true;
                    this.m_txtGet2.Visible = true;
                    m_txtDays.Enabled = true;
                    break;
            }
        }

        private void m_txtEntrust_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                setTheControlOrder(((System.Windows.Forms.TextBox)sender).Name);
            }
        }

        /// <summary>
        /// The checkbox's name has no case in setTheControlOrder, so Enter or Right here goes to
        /// the default case and ends input.
        /// </summary>
        private void m_chkIsRepare_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Right)
            {
                setTheControlOrder(((System.Windows.Forms.CheckBox)sender).Name);
            }
        }

        private void m_chkIsRepare_CheckedChanged(object sender, System.EventArgs e)
        {
            // Index 0 is long-term, which is never dispensed this way. The box is unticked and
            // both controls are disabled. Unticking runs this handler again, which takes the same
            // branch.
            if (this.m_cboExecuteType.SelectedIndex == 0)
            {
                if (this.m_chkIsRepare.Checked) this.m_chkIsRepare.Checked = false;
                this.m_cboRepare.SelectedIndex = -1;
                this.m_chkIsRepare.Enabled = false;
                this.m_cboRepare.Enabled = false;
            }
            else
            {
                if (this.m_chkIsRepare.Checked)
                {
                    this.m_cboRepare.Enabled = true;
                    // Ticking selects the first item, "摆药". Unticking clears and disables the
                    // combo.
                    if(this.m_cboRepare.Items.Count>0)
                        this.m_cboRepare.SelectedIndex = 0;
                }
                else
                {
                    this.m_cboRepare.SelectedIndex = -1;
                    this.m_cboRepare.Enabled = false;
                }
            }
        }

        private void m_cboRepare_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Right)
            {
                setTheControlOrder(((System.Windows.Forms.Control)sender).Name);
            }
        }

        private void m_chkISNEEDFEEL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Right)
            {
                setTheControlOrder(((System.Windows.Forms.CheckBox)sender).Name);
            }
        }

        private void m_txtISNEEDFEEL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Right)
            {
                setTheControlOrder(((System.Windows.Forms.TextBox)sender).Name);
            }
        }

        /// <summary>
        /// Uses fixed neighbours: Enter or Right goes to m_chkISNEEDFEEL and Left goes to
        /// m_chkIsRepare, outside the setTheControlOrder chain.
        /// </summary>
        private void m_chkIsRich_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Right)
            {
                m_chkISNEEDFEEL.Focus();
            }
            else if (e.KeyCode == Keys.Left)
            {
                m_chkIsRepare.Focus();
            }
        }

        /// <summary>
        /// The background colour shows the checked state: the desktop colour when ticked, the
        /// normal control colour when not.
        /// </summary>
        private void m_chkIsRich_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_chkIsRich.Checked)
            {
                m_chkIsRich.BackColor = SystemColors.Desktop;
            }
            else
            {
                m_chkIsRich.BackColor = System.Drawing.SystemColors.Control;
            }
        }
    }
}
