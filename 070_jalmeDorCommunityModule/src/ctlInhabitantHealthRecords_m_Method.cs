/*
 * Handles the event wiring and view logic of the inhabitant health records control. Keys move
 * focus between address fields, and list clicks and toolbar buttons pass the selected record's
 * value object to m_objController to display, edit, save or delete it. Tab switches build child
 * controls on demand for the selected inhabitant, so most handlers depend on
 * m_objCurrentInhabitant being set first and either show a prompt or return when it is null. A
 * recursive walk of the control tree attaches drop-down and item-menu handlers to ctlComboBox
 * controls, which keeps each box's list in step with storage through clsDcl_ComboBoxDomain. Two
 * paint handlers draw light gray borders on panels.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using System.ComponentModel;



namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 功能：文件处理方法包括设置体检信息、CheckBox的文本信息等
    /// </summary>
    public partial class ctlInhabitantHealthRecords
    {
        /// <summary>
        /// Copies one check-up row into the check-up text boxes. A null row returns at once and
        /// leaves the boxes with whatever they already show, so a caller that wants an empty form
        /// must clear it separately.
        /// </summary>
        private void m_mthSetCheckInfo(DataRow p_drCheckInfo)
        {
            if (p_drCheckInfo != null)
            {
                this.m_txtCheckOther.Text = p_drCheckInfo["CHECKOTHER_VCHR"].ToString();
                this.m_txtDiagnose.Text = p_drCheckInfo["CHECKRESULT_VCHR"].ToString();
                this.m_txtCureOption.Text = p_drCheckInfo["OPINION_VCHR"].ToString();
                this.m_txtTreamment.Text = p_drCheckInfo["TREATMENT_VCHR"].ToString();
                // A database null turns into an empty string through ToString, which leaves the
                // date box empty. Any other value is converted to DateTime and shown as a
                // four-digit year, two-digit month and two-digit day, each followed by its Chinese
                // year, month or day character.
                this.m_txtCheckDate.Text = p_drCheckInfo["CHECKDATE_DAT"].ToString() == string.Empty ? "" : Convert.ToDateTime(p_drCheckInfo["CHECKDATE_DAT"]).ToString("yyyy年MM月dd日");
                this.m_txtDoctorName.Text = p_drCheckInfo["DOCTORNAME"].ToString();
            }
        }

        /// <summary>
        /// Runs just before the context menu opens and sets the delete item's Enabled state from
        /// the items selected in the operation-history and blood-history lists. A sequence ID of
        /// zero or less marks a record that the delete handlers further down refuse to remove.
        /// </summary>
        private void contextMenuStrip3_Opening(object sender, CancelEventArgs e)
        {
            if (m_lsvOperationHistory.SelectedItems != null && m_lsvOperationHistory.SelectedItems.Count > 0 && m_lsvOperationHistory.SelectedItems[0].Tag != null)
            {
                // The selected item's Tag has to be a clsOperationHistory_VO. Any other object
                // makes the as-cast return null, and the member access then throws.
                if ((m_lsvOperationHistory.SelectedItems[0].Tag as clsOperationHistory_VO).m_lngSEQID_INT <= 0)
                {
                    m_tsmiDel.Enabled = false;
                }
                else
                {
                    m_tsmiDel.Enabled = true;
                }
            }
            else
            {
                m_tsmiDel.Enabled = false;
            }
            // Applies the same check to the blood-history list, whose Tag has to be a
            // clsBloodHistory_VO.
            if (m_lsvBloodHistory.SelectedItems != null && m_lsvBloodHistory.SelectedItems.Count > 0 && m_lsvBloodHistory.SelectedItems[0].Tag != null)
            {
                if ((m_lsvBloodHistory.SelectedItems[0].Tag as clsBloodHistory_VO).m_lngSEQID_INT <= 0)
                {
                    m_tsmiDel.Enabled = false;
                }
                else
                {
                    m_tsmiDel.Enabled = true;
                }
            }
            else
            {
                m_tsmiDel.Enabled = false;
            }
            m_tsmiDel.Enabled = true;
        }


        private void m_tsmiAddHabit_Click(object sender, EventArgs e)
        {
            // Hands the whole quick-add of a habit entry to the controller; no selection or
            // resident check is made here.
            m_objController.m_mthAddHabitQuick();
        }

        #region 查询居民
        /// <summary>
        /// 查询居民
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtName_KeyDown(object sender, KeyEventArgs e)
        {
        }

        
        #endregion

        #region 现住地回车跳转
        /// <summary>
        /// 村组回车跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtAddressHamlet_KeyDown(object sender, KeyEventArgs e)
        {
        
            // Enter moves focus by sending a simulated Tab key press, so the form's tab order
            // decides which control receives focus next.
            if (e.KeyCode == Keys.Return)
            {
           
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// 门牌号回车跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtAddressDoorPlate_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the doorplate box only while that box is visible. Otherwise the
            // key press is ignored and focus stays where it is.
            if (e.KeyCode == Keys.Return)
            {
                if (m_txtDoorplate.Visible)
                    m_txtDoorplate.Focus();
            }
        }
        #endregion

        #region 慢病管理
        #region 慢病初始评估
        /// <summary>
        /// 新建慢病初始化评估
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            // "New" does nothing more than ask the controller to clear the disease input fields.
            m_objController.m_mthClearDisease();
        }
        /// <summary>
        /// 保存慢病初始化评估
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            // Nothing is saved when m_blnCheckedNull returns false. After a successful save the
            // form is cleared by calling the add handler with null arguments, which that handler
            // never reads.
            if (!m_objController.m_blnCheckedNull()) return;
            if (m_objController.m_blnSaveDisease()) m_cmdAdd_Click(null, null);
        }

        /// <summary>
        /// 设置慢病信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lvMemberMR_MouseClick(object sender, MouseEventArgs e)
        {
            // A click loads the selected record into the editor only when m_intIsCityStandard is 1
            // or 3; for every other value the click does nothing. The Tag is passed through an
            // as-cast, so a Tag of another type reaches the controller as null.
            if ((m_intIsCityStandard == 3) || (m_intIsCityStandard == 1))
            {
                if (m_lvMemberMR.SelectedItems != null && m_lvMemberMR.SelectedItems.Count > 0 && m_lvMemberMR.SelectedItems[0].Tag != null)
                {
                    m_objController.m_mthSetDieases(m_lvMemberMR.SelectedItems[0].Tag as clsMemberMedical_VO);
                }
            }
        }

        #endregion

        #region 过敏史

        /// <summary>
        /// 新建过敏史
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdAddAllergic_Click(object sender, EventArgs e)
        {
            m_objController.m_mthClearAllergic();
        }
        /// <summary>
        /// 保存过敏史
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdSaveAllergic_Click(object sender, EventArgs e)
        {
            // Here the save stops when the check returns true, whereas the disease save above
            // stops when its check returns false. After a successful save the allergy form is
            // cleared through the controller.
            if (m_objController.m_blnCheckedAllergicNotNull()) return;
            if (m_objController.m_blnSaveAllergic()) m_objController.m_mthClearAllergic();
        }
        /// <summary>
        /// 设置过敏史信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_listAllergic_MouseClick(object sender, MouseEventArgs e)
        {
            // Uses the same gate on m_intIsCityStandard (1 or 3) as the disease list.
            if ((m_intIsCityStandard == 3) || (m_intIsCityStandard == 1))
            {
                if (m_listAllergic.SelectedItems != null && m_listAllergic.SelectedItems.Count > 0)
                {
                   
                    // The as-cast turns a null Tag, or a Tag of another type, into null, and the
                    // check below then skips it.
                    clsAllergicRecord_VO objAllergicVO = m_listAllergic.SelectedItems[0].Tag as clsAllergicRecord_VO;
                    if (objAllergicVO != null)
                    {
                       
                        m_objController.m_mthSetAllergicView(objAllergicVO);
                    }
                }
            }
        }
        #endregion

        #region 家族史
        /// <summary>
        /// 新建家族史
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdAddFamilyHistory_Click(object sender, EventArgs e)
        {
            m_objController.m_mthClearFamilyHistory();
        }
        


        /// <summary>
        /// 保存家族史
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdSaveFamilyHistory_Click(object sender, EventArgs e)
        {
            // Follows the same rule as the allergy save, stopping when the check returns true. The
            // result of the save is not inspected, and the form is not cleared afterwards.
            if (m_objController.m_blnCheckedFamilyHistoryNull()) return;
            m_objController.m_mthSaveFamilyHistory();
        }
        /// <summary>
        /// 设置家族史信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lsvFamilyHistory_MouseClick(object sender, MouseEventArgs e)
        {
            // Uses the same gate on m_intIsCityStandard. The as-cast passes null to the controller
            // when the Tag is not a clsFamilyMedical_VO.
            if ((m_intIsCityStandard == 3) || (m_intIsCityStandard == 1))
            {
                if (m_lsvFamilyHistory.SelectedItems != null && m_lsvFamilyHistory.SelectedItems.Count > 0 && m_lsvFamilyHistory.SelectedItems[0].Tag != null)
                {
                    m_objController.m_mthFamilyHistorySetView(m_lsvFamilyHistory.SelectedItems[0].Tag as clsFamilyMedical_VO);
                }
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Handles a tab switch in three steps. It first shows the background panel belonging to
        /// tabPage6 or tabPage12, then for tabPage11 asks the controller to show the check-up
        /// records, and finally rebuilds the content of the newly selected page. Pages are matched
        /// by their Name string, so renaming a page in the designer turns off its branch without
        /// any error.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region 这部分是对tabcontrol选项进行逻辑判断 满足条件则显示相应的背景图
            // These two tests show at most one of the two background panels at a time, and show
            // neither when any other page is selected.
            if (((TabControl)tabControl2).SelectedTab.Name == "tabPage6")
            {
                    m_pnlScrollBarBg.Visible = true;
            }
            else
            {
                m_pnlScrollBarBg.Visible = false;
            }

            if (((TabControl)tabControl2).SelectedTab.Name == "tabPage12")
            {
                m_pnlScrollBarBgIn.Visible = true;
            }
            else
            {
                m_pnlScrollBarBgIn.Visible = false;
            }
            #endregion

            if (((TabControl)tabControl2).SelectedTab.Name == "tabPage11")
            {
                // The early return for tabPage11 prevents the second "please select a resident"
                // prompt further down from appearing for this page as well.
                if (m_objCurrentInhabitant == null)
                {
                    MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
                //新修改的“体检信息”机构签名调用方法
                m_objController.m_mthShowCheckUpRecord(m_objCurrentInhabitant,m_objController.m_dtDictSet);
            }
          
            //点击相应选项卡自动转到所选选项卡
            ((TabControl)tabControl2).SelectedTab.Focus();
            // This check is reached for every page other than tabPage11 when no resident is
            // selected, so switching to any of those pages shows the prompt.
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
            else
            {
                switch (((TabControl)tabControl2).SelectedTab.Name)
                {
                    #region 体检信息
                    case "tabPage11":
                        // A new check-up control is created on every visit to the page. The page's
                        // existing controls are cleared before it is added, so the page only ever
                        // hosts one instance. The control is named m_ctlModule and receives the
                        // resident and the controller's dictionary table before it is activated.
                        ctlCheckUpRecords l_objCheckUpRecord = new ctlCheckUpRecords();
                        l_objCheckUpRecord.ObjCurrentInhabitant = m_objCurrentInhabitant;
                        l_objCheckUpRecord.m_dtDictSet = this.m_objController.m_dtDictSet;
                        l_objCheckUpRecord.Name = "m_ctlModule";
                        ((TabControl)tabControl2).TabPages[((TabControl)tabControl2).SelectedIndex].Controls.Clear();
                        ((TabControl)tabControl2).TabPages[((TabControl)tabControl2).SelectedIndex].Controls.Add(l_objCheckUpRecord);
                        // Fill docking takes effect against the page the control was just added
                        // to, so the control takes up the page's whole client area.
                        l_objCheckUpRecord.Dock = DockStyle.Fill;
                        l_objCheckUpRecord.Activate();
                        break;
                    #endregion
                    #region 个人档案信息
                    case "tabPage12":
                        // tabPage12 reuses the outpatient-record builder, which puts its control
                        // on page 0 of TabControl1 rather than on tabPage12 itself.
                        AddReceiveExamineRecord();
                        break;
                    #endregion
                    default:
                        break;
                }
            }
        }

        private void xpButton1_Click(object sender, EventArgs e)
        {
            // Opens a modeless batch-entry window, and each click opens one more instance.
            frmBatchRecordInhabitantInfo l_frmBatchRecordInhabitantInfo = new frmBatchRecordInhabitantInfo();
            l_frmBatchRecordInhabitantInfo.Show();
        }

        /// <summary>
        /// 开启居民档案一览表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdEHRInfo_Click(object sender, EventArgs e)
        {

            // Does nothing when no resident is selected. Otherwise it opens a modal report window
            // keyed by the resident's patient card ID.
            if (m_objCurrentInhabitant != null)
            {

                jalmeDor.Base.PatientReport.Gui.frmShowReports l_frmShowReporst = new jalmeDor.Base.PatientReport.Gui.frmShowReports(m_objCurrentInhabitant.m_strPATIENTCARDID_CHR);
                l_frmShowReporst.ShowDialog();

            }
        }


        /// <summary>
        /// 登记单位数据源
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtListCreateUnit_GetListDataSource()
        {
            // Supplies the controller's create-unit table as the list source for the create-unit
            // box; a null result means the box has no list to offer.
            if (m_objController.m_dtCreateUnit == null) return null;
            return m_objController.m_dtCreateUnit;
        }

       

        /// <summary>
        /// 查询身份证号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtIDCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Enter key starts the duplicate check, and empty text ends the handler
            // before any lookup is made.
            if (e.KeyChar == '\r')/* 添加居民&添加成员模式下输入身份证号查询结果，如果结果已存在，弹出提示窗口提示重新输入 */
            {
                if (this.m_txtIDCard.Text == "")
                {
                    return;
                }
                /* 在非随访模式下身份证检测存在是否可以进行查询 */
                if (this.m_intAddFamilyORMember == 2)
                {
                    // The check runs only when m_intAddFamilyORMember is 2. The lookup receives
                    // the trimmed text, but the empty test above uses the untrimmed text, so input
                    // made only of spaces still reaches the lookup as an empty string.
                    string temp = this.m_txtIDCard.Text.Trim();
                    DataTable dataTemp = new DataTable();
                    
                    // A false result from the controller is read as "this number already exists":
                    // the user is told so and focus returns to the ID box. The controller fills
                    // dataTemp through ref, but this handler never reads it.
                    if (!m_objController.m_blnGetGetIdCard(temp, ref dataTemp))
                    {
                        MessageBox.Show("该身份证号码已存在,请重新输入!", "身份证号码重复提示", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                        m_txtIDCard.Focus();
                        return;
                       
                    }
                }
              }
         }

        /// <summary>
        /// 查询姓名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtListSex_KeyDown(object sender, KeyEventArgs e)
        {//添加居民&成员时不进行模糊查询
            // The name search runs only when m_intAddFamilyORMember is 2 and both the name and the
            // sex text are non-empty. It fires on every key down in the sex box, not only on
            // Enter.
            if (this.m_intAddFamilyORMember == 2)
            {
                if (m_txtName.Text != "" && this.m_txtListSex.Text != "")
                {
                    m_objController.m_mthSerachByName(m_txtName.Text.Trim(), this.m_txtListSex.Text.Trim());
                    m_txtListSex.Focus();
                }
            }
        }

        /// <summary>
        /// 【回车键确定“门牌号”编号，并定位光标将输入光标跳到户籍详细地址上】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtDoorplate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Builds the household address by joining province, city, county, village, hamlet,
                // the address door plate and the trimmed doorplate text with no separators between
                // them. For example, the parts "A", "B" and "C" give "ABC". The result replaces
                // any text already in the address box.
                this.m_txtNativateAdd.Text = m_txtAddressProvince.Text + m_txtAddressCity.Text + m_txtAddressCounty.Text + m_txtAddressVillage.Text + m_txtAddressHamlet.Text + this.m_txtAddressDoorPlate.Text + m_txtDoorplate.Text.Trim();
                this.m_txtNativateAdd.Focus();
            }
        }

        /// <summary>
        /// 获取HIS病人明细（居民具体信息）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdGetPatientInfo_Click(object sender, EventArgs e)
        {
            
            if (m_objCurrentInhabitant != null)
            {	
                // Patient details are requested from the controller only when a resident is
                // selected.
                m_objController.m_mthGetPatientInfo();
            }
        }

        /// <summary>
        /// 文本框输入小数时联动复选框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtDgvFee_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (character code 8) and the decimal point are the only keys that set
            // ReadOnly to false and update the linked check boxes through m_mthSetCheckBoxByText.
            // Every other key sets ReadOnly to true.
            if (e.KeyChar == 8 || e.KeyChar == '.')
            {
                this.m_txtDgvFee.ReadOnly = false;
                this.m_txtDgvFee.m_mthSetCheckBoxByText();
            }
            else
                this.m_txtDgvFee.ReadOnly = true;
        }

        /// <summary>
        /// 文本框输入小数时联动复选框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtDeformityCase_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Applies the same key rule as the fee box above, here to the deformity-case box.
            if (e.KeyChar == 8 || e.KeyChar == '.')
            {
                this.m_txtDeformityCase.ReadOnly = false;
                this.m_txtDeformityCase.m_mthSetCheckBoxByText();
            }
            else
                this.m_txtDeformityCase.ReadOnly = true;
        }
        /// <summary>
        /// 在指定上下文环境中递归设置富文本框的Tag属性
        /// </summary>
        /// <param name="p_ctlContainer"></param>
        protected void m_mthSetRichTemplateInContainer(Control p_ctlContainer)
        {
            // Walks the container's direct children and recurses into them. An unnamed control
            // that is not a TabPage is skipped, as is any control whose type name is
            // ctlTimePicker, DataGrid or ctlPaintContainer, and the children of a skipped control
            // are not visited. A ctlComboBox, matched by its full type name, has its events wired
            // and is not descended into. Every other control, TabPage included, is walked
            // recursively, so the recursion goes as deep as the controls are nested.
            foreach (Control l_ctlCL in p_ctlContainer.Controls)
            {
                // && binds more tightly than ||, so the first clause on its own means "unnamed and
                // not a TabPage".
                if (l_ctlCL.Name == "" && l_ctlCL.GetType().FullName != "System.Windows.Forms.TabPage" ||
                    l_ctlCL.GetType().Name == "ctlTimePicker" ||
                    l_ctlCL.GetType().Name == "DataGrid" ||
                    l_ctlCL.GetType().Name == "ctlPaintContainer")
                {
                    continue;
                }
               //TabPage类型单独递归
                switch (l_ctlCL.GetType().FullName)
                {
                    case "jalmeDor.Base.Control.ctlComboBox":
                        m_mthAssociateComboBoxItemEvent(l_ctlCL);
                        break;

                    default:
                        m_mthSetRichTemplateInContainer(l_ctlCL);
                        break;
                }
            }
        }



        /// <summary>
        /// 为输入框类型对象添加事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void m_mthAssociateComboBoxItemEvent(Control p_ctlParent)
        {
            // Controls that are not ctlComboBox are ignored, and a box whose
            // m_blnEnableItemEventMenu is false gets no handlers.
            ctlComboBox l_cboSender = p_ctlParent as ctlComboBox;

            if (l_cboSender != null)
            {
                if (l_cboSender.m_blnEnableItemEventMenu)
                {
                    // Removing the handlers before adding them keeps each one registered only
                    // once, even if the container walk runs several times. Removing a delegate
                    // that was never attached has no effect.
                    l_cboSender.DropDown -= new EventHandler(this.m_mthComboBox_DropDown);
                    l_cboSender.evtAddItem -= new EventHandler(this.m_mthComboBox_Additem);
                    l_cboSender.evtModifyItem -= new EventHandler(this.m_mthComboBox_Modifyitem);
                    l_cboSender.evtDelItem -= new EventHandler(this.m_mthComboBox_Deleteitem);

                    l_cboSender.DropDown += new EventHandler(this.m_mthComboBox_DropDown);
                    l_cboSender.evtAddItem += new EventHandler(this.m_mthComboBox_Additem);
                    l_cboSender.evtModifyItem += new EventHandler(this.m_mthComboBox_Modifyitem);
                    l_cboSender.evtDelItem += new EventHandler(this.m_mthComboBox_Deleteitem);
                }       
            }
        }

        /// <summary>
        /// ComboBox追加项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_Additem(object sender, EventArgs e)
        {
            // The sender is a MenuItem from the combo box's context menu, and SourceControl tells
            // which box opened that menu. A sender of any other type makes the cast throw.
            ctlComboBox l_cboSender = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;

            if (l_cboSender == null) return;

            // Empty text is never stored as an item.
            if (l_cboSender.Text == "") return;

            clsComboBoxValue l_clsComboBoxValue = new clsComboBoxValue();
            // The add, modify, delete and load paths all build the same key from the fixed
            // department ID, this control's Name as the type ID and the box's Name as the item ID.
            // If any of these differ between calls, stored items are not found, so renaming this
            // control or a box separates it from the items already stored for it.
            l_clsComboBoxValue.m_strDeptID = "9999";
            l_clsComboBoxValue.m_strTypeID = this.Name;
            l_clsComboBoxValue.m_strItemID = l_cboSender.Name;
            l_clsComboBoxValue.m_strItemContent = l_cboSender.Text;

            clsDcl_ComboBoxDomain l_clsDcl_ComboBoxDomain = new clsDcl_ComboBoxDomain();
            long l_lngRes = l_clsDcl_ComboBoxDomain.m_lngAddItemToDB(l_clsComboBoxValue);

            // A result below 1 is taken as failure and leaves the list unchanged.
            if (l_lngRes < 1) return;

            // The new text goes to the top of the list and is selected.
            l_cboSender.InsertItem(0, l_clsComboBoxValue.m_strItemContent);
            l_cboSender.SelectedIndex = 0;
        }

        /// <summary>
        /// ComboBox修改选中项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_Modifyitem(object sender, EventArgs e)
        {
            ctlComboBox l_cboSender = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (l_cboSender == null) return;
           
            // Both a non-empty text and a selected item are required: the selected item supplies
            // the stored content to replace, and the typed text supplies its new value.
            if (l_cboSender.Text == "" || l_cboSender.SelectedItem == null) return;

            clsComboBoxValue l_clsComboBoxValue = new clsComboBoxValue();
            l_clsComboBoxValue.m_strDeptID = "9999";
            l_clsComboBoxValue.m_strTypeID = this.Name;
            l_clsComboBoxValue.m_strItemID = l_cboSender.Name;
            l_clsComboBoxValue.m_strItemContent = l_cboSender.SelectedItem.ToString();

            clsDcl_ComboBoxDomain l_clsDcl_ComboBoxDomain = new clsDcl_ComboBoxDomain();
            // The value object carries the old content, and the new text is passed to
            // m_lngModifyItem as a separate argument.
            long l_lngRes = l_clsDcl_ComboBoxDomain.m_lngModifyItem(l_clsComboBoxValue, l_cboSender.Text);

            if (l_lngRes < 1) return;
            // The typed text is saved first because removing the selected item can change the
            // box's Text.
            string l_strBakCboText = l_cboSender.Text;
            l_cboSender.RemoveItem(l_cboSender.SelectedItem);
            l_cboSender.Update();
            // The edited entry goes back in at position 0 and is selected, so after a modify it
            // always sits at the top of the list.
            l_cboSender.InsertItem(0, l_strBakCboText);
            l_cboSender.SelectedIndex = 0;
        }

        /// <summary>
        /// ComboBox删除选中项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_Deleteitem(object sender, EventArgs e)
        {
            ctlComboBox l_cboSender = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (l_cboSender == null) return;

            // Deletion needs a selected item as well as non-empty text, and the stored content is
            // taken from the selected item rather than from the text.
            if (l_cboSender.Text == "" || l_cboSender.SelectedItem == null) return;

            clsComboBoxValue l_clsComboBoxValue = new clsComboBoxValue();
            l_clsComboBoxValue.m_strDeptID = "9999";
            l_clsComboBoxValue.m_strTypeID = this.Name;
            l_clsComboBoxValue.m_strItemID = l_cboSender.Name;
            l_clsComboBoxValue.m_strItemContent = l_cboSender.SelectedItem.ToString();

            clsDcl_ComboBoxDomain l_clsDcl_ComboBoxDomain = new clsDcl_ComboBoxDomain();
            long l_lngRes = l_clsDcl_ComboBoxDomain.m_lngDeleteItem(l_clsComboBoxValue);

            // A result below 1 means nothing was deleted, and the item stays in the list.
            if (l_lngRes < 1) return;

            l_cboSender.RemoveItem(l_cboSender.SelectedItem);
            l_cboSender.Update();
        }

        /// <summary>
        /// Reloads a box's items from storage each time the box drops down, so items stored while
        /// it was closed appear on the next opening.
        /// </summary>
        private void m_mthSetComboBoxListItem(ctlComboBox p_cboSender)
        {
            if (p_cboSender == null) return;

            clsComboBoxValue[] l_clsComboBoxValue = null;
            clsDcl_ComboBoxDomain l_clsDcl_ComboBoxDomain = new clsDcl_ComboBoxDomain();
            // The return code of m_lngGetAllItem is not checked; only whether the out array comes
            // back null.
            l_clsDcl_ComboBoxDomain.m_lngGetAllItem("9999", this.Name, p_cboSender.Name, out l_clsComboBoxValue);
            // A null array leaves the current items untouched. An empty array clears the list and
            // adds nothing.
            if (l_clsComboBoxValue == null) return;
            p_cboSender.ClearItem();
            for (int i = 0; i < l_clsComboBoxValue.Length; i++)
            {
                // Null or empty stored contents are skipped, and the rest are added in the order
                // storage returned them.
                if (l_clsComboBoxValue[i].m_strItemContent != null && l_clsComboBoxValue[i].m_strItemContent != string.Empty)
                    p_cboSender.AddItem(l_clsComboBoxValue[i].m_strItemContent);
            }
        }

        /// <summary>
        /// 为ComboBox追加事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_DropDown(object sender, EventArgs e)
        {
            // The direct cast is valid because this handler is only attached, in
            // m_mthAssociateComboBoxItemEvent, to controls already confirmed to be ctlComboBox.
            m_mthSetComboBoxListItem((ctlComboBox)sender);
        }

        /// <summary>
        /// 关联居民避免为信息维护人口学添加居民重复建档
        /// 基本信息两标准的关联居民
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdRelevance_Click(object sender, EventArgs e)
        {
            frmPatientQuery l_frmPatientQuery = new frmPatientQuery();
           
            // Only a DialogResult.Yes result loads the chosen resident into the base-info view,
            // with true as the second argument, and sets m_intAddFamilyORMember to 3. In that mode
            // the ID-card and name-search checks, which run only in mode 2, no longer apply.
            if (l_frmPatientQuery.ShowDialog() == DialogResult.Yes)
            {
                m_mthSetBseInfoToView(l_frmPatientQuery.M_objCurrentInhabitantVO, true);
                m_intAddFamilyORMember = 3;
            }
        }
        /// <summary>
        /// 切换标签事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabControl1_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // TabControl1's pages are picked by index: 0 shows outpatient records, 1 shows
            // consultation records and 2 shows reports. Reordering the pages therefore changes
            // what each page displays.
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
            else
            {
                switch (((TabControl)TabControl1).SelectedIndex)
                {
                    case 0:
                        this.AddReceiveExamineRecord();
                        break;
                    case 1:
                        this.AddConsultationRecord();
                        break;
                    case 2:
                        ShowReprot();
                        break;
                    default:
                        break;
                }
            }
        }

        private void ShowReprot()
        {
            // Hosts the report form inside page 2 as a child control. TopLevel must be false
            // before a Form can be added to another control's Controls collection, and Visible is
            // set because an embedded form is never shown through Show or ShowDialog. The page's
            // previous content is cleared first. m_objCurrentInhabitant must be non-null, which
            // the only caller checks beforehand.
            jalmeDor.Base.PatientReport.Gui.frmShowReports l_frmShowReporst = new jalmeDor.Base.PatientReport.Gui.frmShowReports(m_objCurrentInhabitant.m_strPATIENTCARDID_CHR);
            l_frmShowReporst.TopLevel = false;
            l_frmShowReporst.Visible = true;
          
            this.TabControl1.TabPages[2].Controls.Clear();
            this.TabControl1.TabPages[2].Controls.Add(l_frmShowReporst);

        }
        #region 嵌入现有系统中的会诊功能
        /// <summary>
        /// 会诊嵌入现有系统中
        /// </summary>
        private void AddConsultationRecord()
        {
            // Each visit builds a new consultation control for the current resident and replaces
            // whatever page 1 held before. Unlike the check-up control, it is not given a Dock
            // style.
            ctlConsultationRecord l_ConsultationRecord = new ctlConsultationRecord();
            l_ConsultationRecord.ObjCurrentInhabitant = m_objCurrentInhabitant;
            TabControl1.TabPages[1].Controls.Clear();
            TabControl1.TabPages[1].Controls.Add(l_ConsultationRecord);
            l_ConsultationRecord.Activate();
        }
        #endregion

        #region 嵌入现有系统中的接诊门诊记录
        /// <summary>
        /// 接诊门诊记录嵌入现有系统中
        /// </summary>
        private void AddReceiveExamineRecord()
        {
            // Works the same way for page 0, replacing its content with a new outpatient-record
            // control for the current resident.
            jalmeDor.CommunityModule.ctlReceiveExamineRecord l_ReceiveExamineRecord = new jalmeDor.CommunityModule.ctlReceiveExamineRecord();
            l_ReceiveExamineRecord.ObjCurrentInhabitant = m_objCurrentInhabitant;
            TabControl1.TabPages[0].Controls.Clear();
            TabControl1.TabPages[0].Controls.Add(l_ReceiveExamineRecord);
            l_ReceiveExamineRecord.Activate();
        }
        #endregion

        #region 档案编号补录功能
        /// <summary>
        /// 档案编号补录功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNewCode_Click(object sender, EventArgs e)
        {
            // Does nothing without a resident. Permission is granted only if one of the logged-in
            // employee's roles has exactly the name being compared; a null or empty role list
            // means no permission.
            if (m_objCurrentInhabitant == null)
            {
                return;
            }
            bool l_blSure = false;
            // The loop stops at the first matching role, and the controller call below runs only
            // after such a match.
            if (clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole != null && clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole.Length != 0)
            {
                for (int i = 0; i < clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole.Length; i++)
                {
                    if (clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole[i].m_strNAME_VCHR == "修改公卫居民编号")
                    {l_blSure=true;
                    break;
                    }
                }
            }
            if (!l_blSure)
            {
                MessageBox.Show("你没有修改居民编号权限，请联系管理员分配相应角色权限！");
            }
            else
                m_objController.m_mthUpdateInHatant();
        }
        #endregion
        #region 嵌入体检记录和医疗记录功能
        /// <summary>
        /// 体检记录和医疗记录功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLSJL_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region 加保留小数点控制
        private void m_dtpYJZK_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }
        private void m_dtpDeathDate_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }
        #endregion

        #region 一键增删功能
        private void chkYJZK_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box writes today's date in the year-month-day format with Chinese
            // characters. Unchecking writes the blank mask text, which has spaces where the digits
            // go.
            if (chkYJZK.Checked)
            {
                this.m_dtpYJZK.Text = DateTime.Now.ToString("yyyy年MM月dd日");
            }
            else
            {
                this.m_dtpYJZK.Text = "    年  月  日";
            }
        }

        private void chkEJZK_CheckedChanged(object sender, EventArgs e)
        {

            // Applies the same stamp-or-clear rule to the second date box.
            if (chkEJZK.Checked)
            {
                this.m_dtpEJZK.Text = DateTime.Now.ToString("yyyy年MM月dd日");
            }
            else
            {
                this.m_dtpEJZK.Text = "    年  月  日";
            }
        }
        #endregion

        private void m_dtpEJZK_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        #region 过敏史GM：增删改│过敏史信息│
        /// <summary>
        /// 过敏史GM：编辑修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbEditGM_Click(object sender, EventArgs e)
        {
            // Editing acts on whatever allergy record the controller currently holds; no selection
            // check is made here.
            m_objController.m_mthEditAllergic();
        }

        /// <summary>
        /// 过敏史GM：删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDelGM_Click(object sender, EventArgs e)
        {
            // A delete needs a selected item with a Tag plus the user's confirmation, and No is
            // the default button, so pressing Enter does not delete. The Tag has to be a
            // clsAllergicRecord_VO, and its sequence ID is what the controller receives.
            if (m_listAllergic.SelectedItems != null && m_listAllergic.SelectedItems.Count > 0 && m_listAllergic.SelectedItems[0].Tag != null)
            {
                if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                    == DialogResult.Yes)
                {
                    m_objController.m_mthDelAllergic((m_listAllergic.SelectedItems[0].Tag as clsAllergicRecord_VO).m_lngSeqId_int);
                }
            }
            else
            {
                MessageBox.Show("请选择要删除的记录！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion //过敏史GM：增删改│过敏史信息│

        #region 慢病史JB：增删改│慢病初始评估信息│
        /// <summary>
        /// 修改/编辑慢病随访初始化评估信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbEditJB_Click(object sender, EventArgs e)
        {
            // Passes m_intIsCityStandard so the controller can choose its edit behaviour.
            m_objController.m_mthEditDiseaseHistory(this.m_intIsCityStandard);
        }

        /// <summary>
        /// 删除慢病随访初始化评估信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDelJB_Click(object sender, EventArgs e)
        {
            // Follows the same selection, confirmation and Tag rules as the allergy delete, here
            // with clsMemberMedical_VO.
            if (m_lvMemberMR.SelectedItems != null && m_lvMemberMR.SelectedItems.Count > 0 && m_lvMemberMR.SelectedItems[0].Tag != null)
            {
                if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                    == DialogResult.Yes)
                {
                    m_objController.m_mthDelDiseaseHistory((m_lvMemberMR.SelectedItems[0].Tag as clsMemberMedical_VO).m_lngSeqId_int);
                }
            }
            else
            {
                MessageBox.Show("请选择要删除的记录！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion //慢病史JB：增删改│慢病初始评估信息│

        #region 家族史JZS：增删改│家族史信息│
        /// <summary>
        /// 家族史JZS：编辑修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbEditJZS_Click(object sender, EventArgs e)
        {
            m_objController.m_mthEditFamilyHistory();
        }

        /// <summary>
        /// 家族史JZS：删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDelJZS_Click(object sender, EventArgs e)
        {
            // Follows the same rules again, here with clsFamilyMedical_VO and its m_lngSEQID_INT.
            if (m_lsvFamilyHistory.SelectedItems != null && m_lsvFamilyHistory.SelectedItems.Count > 0 && m_lsvFamilyHistory.SelectedItems[0].Tag != null)
            {
                if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                    == DialogResult.Yes)
                {
                    m_objController.m_mthDelFamilyHistory((m_lsvFamilyHistory.SelectedItems[0].Tag as clsFamilyMedical_VO).m_lngSEQID_INT);
                }
            }
            else
            {
                MessageBox.Show("请选择要删除的记录！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion   //家族史JZS：增删改│家族史信息│

        #region 手术史SS：增删改│手术史信息│
        /// <summary>
        /// 手术史SS：编辑修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbEditSS_Click(object sender, EventArgs e)
        {
            // Like the disease edit, this passes m_intIsCityStandard on to the controller.
            m_objController.m_mthEditOperationHistory(this.m_intIsCityStandard);
        }

        /// <summary>
        /// 手术史SS：删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDelSS_Click(object sender, EventArgs e)
        {
            // Only a positive sequence ID reaches the confirmation and the controller. A value of
            // zero or less gets a message saying the record was read from HIS.
            long l_lngSeqID = 0;

            if (m_lsvOperationHistory.SelectedItems != null && m_lsvOperationHistory.SelectedItems.Count > 0 && m_lsvOperationHistory.SelectedItems[0].Tag != null)
            {
                l_lngSeqID = (m_lsvOperationHistory.SelectedItems[0].Tag as clsOperationHistory_VO).m_lngSEQID_INT;
                if (l_lngSeqID > 0)
                {
                    if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                        == DialogResult.Yes)
                    {
                        m_objController.m_mthDelOperationHistory(l_lngSeqID);
                    }
                }
                else
                    MessageBox.Show("当前记录从HIS读取，不能修改或删除。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            else
            {
                MessageBox.Show("请选择要删除的记录！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion //手术史SS：增删改│手术史信息│

        #region 外伤史WS：增删改│外伤史信息│
        /// <summary>
        /// 外伤史WS：编辑修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbEditWS_Click(object sender, EventArgs e)
        {
            m_objController.m_mthEditWoundHistory();
        }

        /// <summary>
        /// 外伤史WS：删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDelWS_Click(object sender, EventArgs e)
        {
            // Uses the same selection, confirmation and Tag rules, here with clsWoundHistory_VO.
            if (m_lsvWoundHistory.SelectedItems != null && m_lsvWoundHistory.SelectedItems.Count > 0 && m_lsvWoundHistory.SelectedItems[0].Tag != null)
            {
                if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                    == DialogResult.Yes)
                {
                    m_objController.m_mthDelWoundHistory((m_lsvWoundHistory.SelectedItems[0].Tag as clsWoundHistory_VO).m_lngSEQID_INT);
                }
            }
            else
            {
                MessageBox.Show("请选择要删除的记录！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion//外伤史WS：增删改│外伤史信息│

        #region 输血史SX：增删改│输血史信息│
        /// <summary>
        /// 输血史SX：编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbEditSX_Click(object sender, EventArgs e)
        {
            // Passes m_intIsCityStandard to the controller's blood-history edit.
            m_objController.m_mthEditBloodHistory(this.m_intIsCityStandard);
        }

        /// <summary>
        /// 输血史SX：删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDelSX_Click(object sender, EventArgs e)
        {
            // Uses the same positive-ID gate as the operation-history delete; IDs of zero or less
            // are refused with the HIS message.
            long l_lngSeqID = 0;

            if (m_lsvBloodHistory.SelectedItems != null && m_lsvBloodHistory.SelectedItems.Count > 0 && m_lsvBloodHistory.SelectedItems[0].Tag != null)
            {
                l_lngSeqID = (m_lsvBloodHistory.SelectedItems[0].Tag as clsBloodHistory_VO).m_lngSEQID_INT;
                if (l_lngSeqID > 0)
                {
                    if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                        == DialogResult.Yes)
                    {
                        m_objController.m_mthDelBloodHistory(l_lngSeqID);
                    }
                }
                else
                    MessageBox.Show("当前记录从HIS读取，不能修改或删除。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("请选择要删除的记录！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion //输血史SX：增删改│输血史信息│

        private void tsbDateCnt_Click(object sender, EventArgs e)
        {
            // Opens the data-count window modally, so this control waits until the window closes.
            frmDataCnt l_frmDataCnt = new frmDataCnt();
            l_frmDataCnt.ShowDialog();
        }

        #region 点击选项页时选项卡获取焦点
        private void tabPage6_Click(object sender, EventArgs e)
        {
            // Clicking the page body gives focus back to the tab control's selected page.
            this.tabControl2.SelectedTab.Focus();
        }
        #endregion
        private void m_txtDeformityCase_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 文本框获取焦点时将文本框滚动到指定位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void m_txtDeformityCase_Enter(object sender, EventArgs e)
        {
            // Sets tabPage6's vertical scroll position to a fixed value whenever this box gains
            // focus. If the page layout changes, the value needs to be revisited, because a value
            // outside the scroll range throws.
            this.tabPage6.VerticalScroll.Value = 291;

        }

        #region 为（右面和下面）面板绘制边框
        /// <summary>
        /// 为右面不带滚动条的面板绘制四周边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_PaintPanel(object sender, PaintEventArgs e)
        {
            // Fills the whole panel with this control's BackColor before drawing, which replaces
            // any background already painted in this pass.
            Graphics ll_graDrawRect = e.Graphics;
            ll_graDrawRect.Clear(this.BackColor);
            System.Drawing.Rectangle l_rectInnerRec;
            l_rectInnerRec = ((Panel)sender).ClientRectangle;
            // Width and height are each reduced by 1 because DrawRectangle with a one-pixel pen
            // covers one extra pixel in each direction. For a 100×50 client area, the rectangle
            // runs from (0,0) to (99,49), the last visible pixels.
            System.Drawing.Rectangle l_rectClientRec = new Rectangle(l_rectInnerRec.Location, new Size((l_rectInnerRec.Width - 1), (l_rectInnerRec.Height - 1)));
            e.Graphics.DrawRectangle(System.Drawing.Pens.LightGray, l_rectClientRec);
        }
        /// <summary>
        /// 为下面不带滚动条的面板绘制下面、左面和右面边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_PaintPanel_notop(object sender, PaintEventArgs e)
        {
            // Draws only the left, bottom and right edges and does not clear first, so the panel's
            // own background stays. For a 100×50 panel, the bottom line runs from (99,49) to
            // (0,49) and the right line from (99,49) to (99,0).
            Panel l_pnl = (Panel)sender;
            // The left edge is drawn down to Height, one row past the last visible row; the part
            // outside the panel is clipped.
            e.Graphics.DrawLine(System.Drawing.Pens.LightGray, 0, 0, 0, l_pnl.Height);
            e.Graphics.DrawLine(System.Drawing.Pens.LightGray, l_pnl.Width - 1, l_pnl.Height - 1, 0, l_pnl.Height - 1);
            e.Graphics.DrawLine(System.Drawing.Pens.LightGray, l_pnl.Width - 1, l_pnl.Height - 1, l_pnl.Width - 1, 0);
        }
        #endregion
    }


}
