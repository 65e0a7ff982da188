/*
 * Child death report screen hosted as a work item. It passes loading, saving, deletion and query
 * to a controller object that holds a reference back to this control and also holds the current
 * resident. On Load it fetches dictionaries through the controller, binds seven combo boxes from
 * one shared dictionary table filtered by kind, clears their selections and sets up the columns of
 * the card-filler lookup. Activate reloads the screen when the resident ID differs from the one
 * the controller holds. Printing needs a saved record in m_txtInhabitantID.Tag. Other handlers
 * enable or clear dependent fields, or store user-edited ctlComboBox items under key "9999", this
 * control's name and the combo's name.
 */
using System;
using System.Windows.Forms;
using System.Data;

using jalmeDor;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Ehr.Control;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 说明：儿童死亡类
    /// </summary>
    public partial class ctlChildDeathManageCS : ctlCSBaseControl, IWorkItem
    {
        /// <summary>
        /// 0 until the first Activate, then 1, so the template setup in Activate runs once.
        /// </summary>
        private int m_intIsInit = 0;//是否已经初始化窗体
        private clsCtl_ChildDeathManageCS m_objController;//控制类对象
        private infPrintTool objPrintTool;      //打印工具接口
        /// <summary>
        /// Raised by the M_objCurrentInhabitant setter or by Activate when the resident changes;
        /// Activate consumes it and resets it to false.
        /// </summary>
        private bool m_blnNewInhabitant = false;//是否加载新的健康档案
        /// <summary>
        /// True once objPrintTool has been created and initialised, so later prints reuse the same
        /// tool.
        /// </summary>
        private bool m_blnPrintTool = false;    //是否初始化了打印工具

        /// <summary>
        /// 重载Current健康档案对象. 
        /// </summary>
        internal clsInhabitantRecord_VO M_objCurrentInhabitant
        {
            // The resident object lives on the controller, not here, so this control and the
            // controller always read and write the same reference.
            get { return m_objController.m_objCurrentInhabitantVO; }
            set
            {
                // Assigning null clears the controller's resident but leaves the reload flag and
                // the base ID untouched.
                if (value == null)
                {
                    m_objController.m_objCurrentInhabitantVO = value;
                    return;
                }

                // A reload is flagged when there was no resident before or the code differs.
                // Example: current code "A", new value "B" sets the flag. Assigning the same code
                // again leaves the flag as it was, so a reload that is already pending is not
                // cancelled.
                if (m_objController.m_objCurrentInhabitantVO == null)
                    m_blnNewInhabitant = true;
                else if (m_objController.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR != value.m_strINHABITANTCODE_CHR)
                    m_blnNewInhabitant = true;

                // Keeping the base ID in step makes Activate's comparison see no change, so the
                // same resident is not loaded twice.
                base.m_strCurrentInhabitantID = value.m_strINHABITANTCODE_CHR;
                m_objController.m_objCurrentInhabitantVO = value;
            }
        }

        public ctlChildDeathManageCS()
        {
            InitializeComponent();
            // The controller is built after InitializeComponent because it is handed this control,
            // whose child controls must already exist.
            m_objController = new clsCtl_ChildDeathManageCS(this);
            this.m_intIsInit = 0;
        }

        #region IControl 成员
        public void Activate()
        {
            // The template setup for the two free-text fields happens only on the first
            // activation.
            if (m_intIsInit == 0)
            {
                m_intIsInit = 1;
                m_mthSetTemplate((new Control[] { m_txtDeathDist, m_txtDiereasonInferGist }));
            }
            // With an empty base ID the comparison is skipped, so a reload then happens only if
            // the setter already raised the flag.
            if (!string.IsNullOrEmpty(m_strCurrentInhabitantID))
            {
                if (m_objController.m_objCurrentInhabitantVO == null)
                {
                    m_blnNewInhabitant = true;
                }
                else if (M_objCurrentInhabitant.m_strINHABITANTCODE_CHR != this.m_strCurrentInhabitantID)
                {
                    m_blnNewInhabitant = true;
                }
            }

            // The flag is reset right after the load call. If the controller ends up with no
            // resident, the clearing and display steps below are skipped.
            if (m_blnNewInhabitant)
            {
                m_objController.m_mthGetInhabitantInfo(m_strCurrentInhabitantID);
                m_blnNewInhabitant = false;
                if (M_objCurrentInhabitant != null)
                {
                    // Tag holds the saved death record that printing uses, so it is cleared first
                    // to stop the previous resident's record being printed. Base info, combos and
                    // death info are then cleared before the new resident is displayed and its
                    // death record is fetched.
                    m_txtInhabitantID.Tag = null;
                    m_objController.m_mthClearBaseInfo();
                    m_mthClearCombobox();
                    m_objController.m_mthClearDieInfo();
                    m_objController.m_mthDispalyInfo();
                    m_objController.m_mthGetChildrenDeathInfo();
                }
            }
        }



        public new void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public new void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Detaches the control from the form that hosts it and disposes it; the control must not
        /// be used after this.
        /// </summary>
        public new void Exit()
        {
            Form objForm = FindForm();
            objForm.Controls.Remove(this);
            this.Dispose();
        }
        public new string ItemName
        {
            get
            {
                return "ctlChildDeathManage";
            }
        }

        public new void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public new void Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Returns the AccessibleDescription text set in InitializeComponent.
        /// </summary>
        public new string Title
        {
            get
            {
                return this.AccessibleDescription;
            }
        }

        #endregion

        #region 调用菜单快捷键事件

        /// <summary>
        /// The keys match the labels on the toolbar buttons. Each handler receives null sender and
        /// args, so none of them may read those parameters.
        /// </summary>
        public void onKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
                m_cmdSave_Click(null, null);
            else if (e.KeyCode == Keys.F6)
                m_cmdPrint_Click(null, null);
            else if (e.KeyCode == Keys.F4)
                m_cmdDel_Click(null, null);
            else if (e.KeyCode == Keys.F5)
                this.m_Query_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                m_cmdExit_Click(null, null);
        }
        #endregion

        #region 控件加载事件

        /// <summary>
        /// 点击挂号编号快速找到该居民的编号
        /// </summary>
        private void m_lkLJMBH_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reuses the double-click handler with null arguments; it only asks the controller for
            // base info.
            this.m_txtInhabitantID_MouseDoubleClick(null, null);
        }

        private void m_txtInhabitantID_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            m_objController.m_mthGetBaseInfo();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            m_objController.m_mthSave();
        }

        /// <summary>
        /// 打印死亡信息登记报告表
        /// </summary>
        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            // With no resident the method returns silently. With no saved record in Tag the user
            // is told to save first.
            if (m_objController.m_objCurrentInhabitantVO == null) return;
            if (m_txtInhabitantID.Tag == null)
            {
                MessageBox.Show("请先保存儿童死亡报告卡信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The print tool is created and initialised on first use, or again when objPrintTool
            // holds some other infPrintTool implementation.
            if (!m_blnPrintTool || !(objPrintTool is clsChildDeathManagePrintTool_CS))
            {
                objPrintTool = new clsChildDeathManagePrintTool_CS();
                objPrintTool.m_mthInitPrintTool(null);
                m_blnPrintTool = true;
            }
            ((clsChildDeathManagePrintTool_CS)objPrintTool).m_mthSetPrintInfo(m_objController.m_objCurrentInhabitantVO, (clsChildDeathManage_VO)m_txtInhabitantID.Tag);
            // Content is built after the resident and record are set, and before the base class
            // starts printing.
            objPrintTool.m_mthInitPrintContent();
            m_mthStartPrint();
        }

        /// <summary>
        /// 打印方法，这个是父类的打印方式，打印页数据
        /// </summary>
        protected override void m_pdtPintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Relies on objPrintTool having been created in m_cmdPrint_Click; each page is drawn
            // by the tool.
            objPrintTool.m_mthPrintPage(e);
        }

        /// <summary>
        /// 删除当前记录
        /// </summary>
        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            m_objController.m_mthDelete();
        }
        /// <summary>
        /// 儿童死亡综合查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Query_Click(object sender, EventArgs e)
        {
            m_objController.m_mthQuery();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Exit();
        }
        /// <summary>
        /// 窗体启动时发生，初始化
        /// </summary>
        private void ctlChildDeathManageCS_Load(object sender, EventArgs e)
        {
            // ToolStripManager.Renderer is static, so this sets the renderer for every ToolStrip
            // in the process.
            System.Windows.Forms.ToolStripManager.Renderer = new System.Windows.Forms.ToolStripProfessionalRenderer(new clsToolStripColorControl()); ;
            // Dictionaries must be loaded before binding. Selections are cleared after binding
            // because assigning a DataSource selects the first row.
            m_objController.m_mthGetDict();
            m_mthBindingData();
            this.m_mthClearCombobox();
            this.m_mthInitTextListview();
        }


        private void m_mthInitTextListview()
        {
            // The second column's field must match a column of the employee table that
            // m_txtFillCard_GetListDataSource returns.
            jalmeDor.Ehr.Control.clsColumns_VO[] visColumnHead = new jalmeDor.Ehr.Control.clsColumns_VO[]
            { 
                    new jalmeDor.Ehr.Control.clsColumns_VO ("工号", "empid_chr", HorizontalAlignment.Left , 100 ), 
                    new jalmeDor.Ehr.Control.clsColumns_VO ("医生姓名", "lastname_vchr", HorizontalAlignment.Left , 120 ) 
            };
            m_txtFillCard.m_mthInitListView(visColumnHead);
        }
     
        #endregion

        /// <summary>
        /// 将字典表的数据绑定到comBox上
        /// </summary>
        private void m_mthBindingData()
        {
            // If the dictionary table is null or has no rows, no combo gets a data source.
            if (m_objController.m_dtbDictTable != null && m_objController.m_dtbDictTable.Rows.Count > 0)
            {
                DataTable dtbDict = m_objController.m_dtbDictTable;
                // Each filter is applied to the shared DefaultView, and ToTable copies the
                // matching rows, so every combo gets its own table; for example, rows of kind 124
                // go to the death place combo. The view is left filtered on kind 129 afterwards.
                dtbDict.DefaultView.RowFilter = "dictkind_chr=127";
                m_cboBirthPlace.DataSource = dtbDict.DefaultView.ToTable();

                dtbDict.DefaultView.RowFilter = "dictkind_chr=123";
                m_cboDeathReasonType.DataSource = dtbDict.DefaultView.ToTable();

                dtbDict.DefaultView.RowFilter = "dictkind_chr=124";
                m_cboDeathPlace.DataSource = dtbDict.DefaultView.ToTable();

                dtbDict.DefaultView.RowFilter = "dictkind_chr=125";
                m_cboDeathFrontCare.DataSource = dtbDict.DefaultView.ToTable();

                dtbDict.DefaultView.RowFilter = "dictkind_chr=126";
                m_cboDiagnoseLevel.DataSource = dtbDict.DefaultView.ToTable();


                dtbDict.DefaultView.RowFilter = "dictkind_chr=128";
                m_cboNoDocReason.DataSource = dtbDict.DefaultView.ToTable();

                dtbDict.DefaultView.RowFilter = "dictkind_chr=129";
                m_cboDieReasonGist.DataSource = dtbDict.DefaultView.ToTable();
            }
        }
        /// <summary>
        /// 清除comBox中选择的选项
        /// </summary>
        internal void m_mthClearCombobox()
        {
            // Setting SelectedItem to null removes the selection made by data binding, so each
            // field starts blank.
            m_cboBirthPlace.SelectedItem = null;
            m_cboDeathReasonType.SelectedItem = null;
            m_cboDeathPlace.SelectedItem = null;
            m_cboDeathFrontCare.SelectedItem = null;
            m_cboDiagnoseLevel.SelectedItem = null;
            m_cboNoDocReason.SelectedItem = null;
            m_cboDieReasonGist.SelectedItem = null;
        }

        private void m_rdbGZHK_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler. The checked choice enables its own address
            // fields and clears and disables the other group's; if neither is checked nothing
            // changes.
            if (m_rdbGZHK.Checked)
            {

                m_txtGZHKCounty.Enabled= true;
                m_txtGZHKCounty.Focus();
                m_txtGZHKTown.Enabled = true;
                m_txtGZHKJwc.Enabled = true;
                m_txtFGZHKPro.Text = "";
                m_txtFGZHKPro.Enabled = false;
                m_txtFGZHKCounty.Text = "";
                m_txtFGZHKCounty.Enabled = false;
                m_dtmGZDate.Text = "";
                m_dtmGZDate.Enabled = false;
            }
            else if (m_rdbFGZHK.Checked)
            {
                m_txtGZHKCounty.Text = "";
                m_txtGZHKCounty.Enabled = false;
                m_txtGZHKTown.Text = "";
                m_txtGZHKTown.Enabled = false;
                m_txtGZHKJwc.Text = "";
                m_txtGZHKJwc.Enabled = false;
                m_txtFGZHKPro.Enabled = true;
                m_txtFGZHKPro.Focus();
                m_txtFGZHKCounty.Enabled = true;
                m_dtmGZDate.Enabled = true;
            }
        }

        private void m_rdbCL_CheckedChanged(object sender, EventArgs e)
        {
            // Either weight choice enables the weight box; nothing here disables it again.
            if (m_rdbCL.Checked||m_rdbGJ.Checked)
            {
                m_txtBrithWeight.Enabled = true;
                m_txtBrithWeight.Focus();
            }
        }

        private void m_cboDieReasonGist_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only an exact text match enables the inference text. Any other choice clears that
            // text and disables it.
            if (m_cboDieReasonGist.Text == "死后推断")
            {
                m_txtDiereasonInferGist.Enabled = true;
                m_txtDiereasonInferGist.Focus();
            }
            else
            {
                m_txtDiereasonInferGist.Text = "";
                m_txtDiereasonInferGist.Enabled = false;
            }
        }

        /// <summary>
        /// 工号开窗查询
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtFillCard_GetListDataSource()
        {
            // Returns null while the controller has no employee table loaded.
            if (m_objController.m_dtbEmployeeTable == null) return null;
            return m_objController.m_dtbEmployeeTable;
        }

        private void m_dtpDeathDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        private void m_cboNoDocReason_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matches either written form of "other" anywhere in the text. Any other reason clears
            // and disables the free-text combo.
            if (m_cboNoDocReason.Text.Contains("其他") || m_cboNoDocReason.Text.Contains("其它"))
            {
                m_cboNoDocOtherReason.Enabled = true;
                m_cboNoDocOtherReason.Focus();
            }
            else
            {
                m_cboNoDocOtherReason.Text = "";
                m_cboNoDocOtherReason.Enabled = false;
            }
        }

        #region Combo下拉菜单
        //////////////////////////////Combo下拉菜单//////////////////////////////////
        //下拉时加载该comboBox的选项
        private void m_mthComboBox_DropDown(object sender, EventArgs e)
        {
            // The list is reloaded from the store on every drop-down, so items saved elsewhere
            // appear.
            this.m_mthSetComboBoxListItem((ctlComboBox)sender);
        }
        //初始化comboBx
        private void m_mthSetComboBoxListItem(ctlComboBox p_cboSender)
        {
            // A null sender gives a null here and nothing happens.
            if (p_cboSender == null) return;
            clsComboBoxValue[] objItemArray = null;
            clsDcl_ComboBoxDomain objComboBoxDomain = new clsDcl_ComboBoxDomain();
            // The lookup key is department "9999", this control's name and the combo's name; the
            // add, delete and modify handlers use the same key.
            objComboBoxDomain.m_lngGetAllItem("9999", base.Name, ((Control)p_cboSender).Name, out objItemArray);
            // If nothing comes back the existing items stay; null or empty entries are skipped.
            if (objItemArray == null) return;
            p_cboSender.ClearItem();
            for (int index = 0; index < objItemArray.Length; index++)
            {
                if (objItemArray[index].m_strItemContent != null && objItemArray[index].m_strItemContent != string.Empty)
                    p_cboSender.AddItem(objItemArray[index].m_strItemContent);
            }
        }

        //更新新增项目到combo和数据库
        private void m_mthComboBox_Additem(object sender, EventArgs e)
        {
            // The sender is a context-menu item, and the combo is found through the menu's source
            // control.
            ctlComboBox cboClear = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (cboClear == null) return;
            // Empty text is not stored.
            if (cboClear.Text == "") return;

            clsComboBoxValue objItemValue = new clsComboBoxValue();
            objItemValue.m_strDeptID = "9999";
            objItemValue.m_strTypeID = this.Name;
            objItemValue.m_strItemID = ((Control)cboClear).Name;
            objItemValue.m_strItemContent = cboClear.Text;

            clsDcl_ComboBoxDomain objComboBoxDomain = new clsDcl_ComboBoxDomain();
            long lngRes = objComboBoxDomain.m_lngAddItemToDB(objItemValue);
            // A result below 1 counts as failure and leaves the list unchanged.
            if (lngRes < 1) return;
            //comboBox更新（插入）项目
            cboClear.InsertItem(0, objItemValue.m_strItemContent);
            // The new item was inserted at the top, so index 0 selects it.
            cboClear.SelectedIndex = 0;
        }

        //删除选项
        private void m_mthComboBox_Deleteitem(object sender, EventArgs e)
        {
            ctlComboBox cboClear = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (cboClear == null) return;

            // Deletion needs a selected item. It removes the selected entry, not whatever text was
            // typed.
            if (cboClear.Text == "" || cboClear.SelectedItem == null) return;

            clsComboBoxValue objItemValue = new clsComboBoxValue();
            objItemValue.m_strDeptID = "9999";
            objItemValue.m_strTypeID = this.Name;
            objItemValue.m_strItemID = ((Control)cboClear).Name;
            objItemValue.m_strItemContent = cboClear.SelectedItem.ToString();

            clsDcl_ComboBoxDomain objComboBoxDomain = new clsDcl_ComboBoxDomain();
            long lngRes = objComboBoxDomain.m_lngDeleteItem(objItemValue);
            if (lngRes < 1) return;
            // The item leaves the list only after the store reports success.
            cboClear.RemoveItem(cboClear.SelectedItem);
            ((Control)cboClear).Update();
        }
        //修改选项
        private void m_mthComboBox_Modifyitem(object sender, EventArgs e)
        {
            ctlComboBox cboClear = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (cboClear == null) return;

            // The old value is the selected item and the new value is the current text. Example:
            // with "A" selected and "B" typed, the store renames A to B, then A is removed and B
            // is inserted at the top.
            if (cboClear.Text == "" || cboClear.SelectedItem == null) return;
            clsComboBoxValue objItemValue = new clsComboBoxValue();
            objItemValue.m_strDeptID = "9999";
            objItemValue.m_strTypeID = this.Name;
            objItemValue.m_strItemID = ((Control)cboClear).Name;
            objItemValue.m_strItemContent = cboClear.SelectedItem.ToString();

            clsDcl_ComboBoxDomain objComboBoxDomain = new clsDcl_ComboBoxDomain();
            long lngRes = objComboBoxDomain.m_lngModifyItem(objItemValue, cboClear.Text);
            if (lngRes < 1) return;
            // The text is saved before RemoveItem, because removing the selected item can change
            // Text.
            string strTemp = cboClear.Text;
            cboClear.RemoveItem(cboClear.SelectedItem);
            ((Control)cboClear).Update();
            cboClear.InsertItem(0, strTemp);
            cboClear.SelectedIndex = 0;
        }

        #endregion

       
    }
}
