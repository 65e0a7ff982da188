/*
 * Lets the doctor choose one store from each of the three list views (WM, CM, Ivd) and a material
 * store from the combo box, recording each choice in the Tag of the matching label.
 * CreateController installs a clsCtl_StorageSetting, which does the loading and saving. On Load it
 * reads the system storage configuration, scoped to the area id from Show_HY for NEF_EC, and then
 * the user's saved setting; a negative result disables Save. A failed save sets DialogResult to
 * Abort, which makes FormClosing cancel one close. m_intFlags decides whether m_mthSendDataBack
 * runs after a successful save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class frmStorageSetting : frmMDI_Child_Base
    {
        /// <summary>
        /// Set by Show_HY just before Show. Empty when the form is shown any other way. Only Load
        /// reads it.
        /// </summary>
        private string _p_strAreaId = string.Empty;

        internal Dictionary<string, int> m_dtnStorageDefTypes = null;
        internal Dictionary<string, string> m_dtnStorageDefDept = null;
        /// <summary>
        /// Readonly, so it is fixed by the constructor. Zero makes a successful save also call
        /// m_mthSendDataBack; any other value skips that call.
        /// </summary>
        internal readonly int m_intFlags = 0;   //标识本窗口是否从其它窗口调用，则为非0，不调用为0
        /// <summary>
        /// Only the three-argument constructor sets it. m_mthCheckSettingChange reads its
        /// m_tmrTimer.
        /// </summary>
        internal frmBIHOrderInput m_objParent = null;   //父窗体

        public frmStorageSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so InitializeComponent runs before the flag is
        /// stored.
        /// </summary>
        public frmStorageSetting(int p_intFlags)
            : this()
        {
            this.m_intFlags = p_intFlags;
        }


        public frmStorageSetting(int p_intFlags, frmBIHOrderInput p_objParent)
            : this(p_intFlags)
        {
            this.m_objParent = p_objParent;
        }
        #region 事件处理
        /// <summary>
        /// Every handler below casts objController to clsCtl_StorageSetting, so the controller
        /// created here must stay of that type or those casts throw.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_StorageSetting();
            objController.Set_GUI_Apperance(this);
        }
        private void frmStorageSetting_Load(object sender, EventArgs e)
        {
            // Only NEF_EC hjalririas load the storage configuration per ward area. They use the
            // area id passed through Show_HY, which is empty if the form was opened another way.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != jalmeDor.Base.Global.Data.enmHjalriria.NEF_EC)
            {
                m_mthInitView();
            }
            else
            {
                m_mthInitView(_p_strAreaId);
            }
        }
        /// <summary>
        /// A negative result from the configuration read disables Save and returns early, so the
        /// user setting is not loaded either.
        /// </summary>
        private void m_mthInitView()
        {
            long l_return = ((clsCtl_StorageSetting)objController).m_lngGetSysStorageConfig();
            if (l_return < 0)
            {
                m_cmdSave.Enabled = false; //表示医生还没有配置库存
                return;
            }
            ((clsCtl_StorageSetting)objController).m_mthGetUserSetting();
        }

        /// <summary>
        /// Same two-step load as the parameterless overload, but the configuration is read for the
        /// given area. It is public, so callers outside the form can reload it.
        /// </summary>
        public void m_mthInitView(string p_strAreaId)
        {
            long l_return = ((clsCtl_StorageSetting)objController).m_lngGetSysStorageConfig(p_strAreaId);
            if (l_return < 0)
            {
                m_cmdSave.Enabled = false; //表示医生还没有配置库存
                return;
            }
            ((clsCtl_StorageSetting)(objController)).m_mthGetUserSetting();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only a positive return counts as success; zero and negative values both take the failure
        /// branch.
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            //保存
            long l_return = ((clsCtl_StorageSetting)objController).m_lngSaveUserSetting();
            if (l_return > 0)
            {
                System.Windows.Forms.MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                //将数据显示回去
                if (m_intFlags == 0)
                {
                    ((clsCtl_StorageSetting)(objController)).m_mthSendDataBack();
                }

                return;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("保存失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Abort makes the next FormClosing cancel the close once and reset the result to
                // None.
                this.DialogResult = DialogResult.Abort;
                return;
            }
        }
        /// <summary>
        /// Resets every item to the label's font and colour, then marks e.Item bold and red. Its
        /// Tag goes into m_lblWM.Tag, which m_mthCheckSettingChange compares with the saved WM id.
        /// </summary>
        private void m_lsvWMList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            System.Drawing.Font l_OldFonge = m_lblWM.Font;
            System.Drawing.Color l_OldColor = m_lblWM.ForeColor;
            // A new bold Font is built on every selection change.
            System.Drawing.Font l_newFon = new System.Drawing.Font(l_OldFonge, System.Drawing.FontStyle.Bold);
            foreach (ListViewItem l_item in m_lsvWMList.Items)
            {
                l_item.Font = l_OldFonge;
                l_item.ForeColor = l_OldColor;
            }
            e.Item.Font = l_newFon;
            e.Item.ForeColor = System.Drawing.Color.Red;
            e.Item.Focused = true;
            m_lblWM.Tag = e.Item.Tag;
        }

        /// <summary>
        /// The area id must be stored before Show, because Load reads it when the form is first
        /// shown.
        /// </summary>
        public void Show_HY(string p_strAreaId)
        {
            _p_strAreaId = p_strAreaId;
            this.Show();
        }
        /// <summary>
        /// Same marking as the WM handler, applied to the CM list; the selection is recorded in
        /// m_lblCM.Tag.
        /// </summary>
        private void m_lsvCMList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            System.Drawing.Font l_OldFonge = m_lblCM.Font;
            System.Drawing.Color l_OldColor = m_lblCM.ForeColor;
            System.Drawing.Font l_newFon = new System.Drawing.Font(l_OldFonge, System.Drawing.FontStyle.Bold);
            foreach (ListViewItem l_item in m_lsvCMList.Items)
            {
                l_item.Font = l_OldFonge;
                l_item.ForeColor = l_OldColor;
            }
            e.Item.Font = l_newFon;
            e.Item.ForeColor = System.Drawing.Color.Red;
            e.Item.Focused = true;
            m_lblCM.Tag = e.Item.Tag;
        }

        private void m_lsvIvdList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Unlike the other two handlers, the base font here comes from the list view itself,
            // while the colour still comes from the label.
            System.Drawing.Font l_OldFonge = m_lsvIvdList.Font;
            System.Drawing.Color l_OldColor = m_lblIvd.ForeColor;
            System.Drawing.Font l_newFon = new System.Drawing.Font(l_OldFonge, System.Drawing.FontStyle.Bold);
            foreach (ListViewItem l_item in m_lsvIvdList.Items)
            {
                l_item.Font = l_OldFonge;
                l_item.ForeColor = l_OldColor;
            }
            e.Item.Font = l_newFon;
            e.Item.ForeColor = System.Drawing.Color.Red;
            e.Item.Focused = true;
            m_lblIvd.Tag = e.Item.Tag;
        }

        /// <summary>
        /// 关闭前取消之前是否成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmStorageSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A failed save sets DialogResult to Abort, and the next attempt to close the dialog
            // is cancelled and the result cleared, so the doctor stays on the unsaved settings once.
            if (this.DialogResult == DialogResult.Abort)
            {
                e.Cancel = true;
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Returns without prompting if no user setting is loaded or the form is hidden. Otherwise
        /// it compares the three label Tags with the saved ids, reading a null Tag as an empty
        /// string. For example, saved WM id "5" and a picked item Tag "7" differ, so the doctor is
        /// asked whether to save. The material Tag is not compared.
        /// </summary>
        internal void m_mthCheckSettingChange()
        {
            clsStorageUserSettingVO l_objSetting = ((clsCtl_StorageSetting)(objController)).m_objUserSetting;
            if (l_objSetting == null)
            {
                return;
            }

            if (!this.Visible)
                return;

            string l_strW = m_lblWM.Tag == null ? string.Empty : m_lblWM.Tag.ToString();
            string l_strC = m_lblCM.Tag == null ? string.Empty : m_lblCM.Tag.ToString();
            string l_strI = m_lblIvd.Tag == null ? string.Empty : m_lblIvd.Tag.ToString();
            if (l_objSetting.m_strWMStorageID != l_strW
                    || l_objSetting.m_strCMStorageID != l_strC
                    || l_objSetting.m_strIvdStorageID != l_strI)
            {
                if (m_objParent.m_tmrTimer != null)
                {
                    // The parent's timer is stopped before the modal prompt is shown.
                    m_objParent.m_tmrTimer.Stop();
                }
                DialogResult l_result = MessageBox.Show("是否保存药房设置?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (l_result == DialogResult.Yes)
                {
                    long l_return = ((clsCtl_StorageSetting)objController).m_lngSaveUserSetting();
                    if (l_return > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        //将数据显示回去
                        if (m_intFlags == 0)
                        {
                            ((clsCtl_StorageSetting)(objController)).m_mthSendDataBack();
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("保存失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Sets Abort, as the Save button does, so the next close is cancelled
                        // once.
                        this.DialogResult = DialogResult.Abort;
                    }
                }
                else if (l_result == DialogResult.No)
                {
                    // Answering No passes the saved setting back to the controller through
                    // m_mthConfigSetting.
                    if (l_objSetting != null)
                    {
                        ((clsCtl_StorageSetting)objController).m_mthConfigSetting(l_objSetting);
                    }
                }
            }
        }

        /// <summary>
        /// The hover colours overwrite the button colours set in InitializeComponent.
        /// </summary>
        private void m_cmdSave_MouseEnter(object sender, EventArgs e)
        {
            m_cmdSave.BackColor = System.Drawing.Color.Orange;
            m_cmdSave.ForeColor = System.Drawing.Color.White;
        }
        private void m_cmdSave_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the button sets WhiteSmoke and Black, not the white background and grey-blue
            // text the button starts with.
            m_cmdSave.BackColor = System.Drawing.Color.WhiteSmoke;
            m_cmdSave.ForeColor = System.Drawing.Color.Black;
        }

        private void cboMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The material choice is kept only in m_lblCL.Tag, taken from the combo's
            // SelectItemValue.
            m_lblCL.Tag = cboMaterial.SelectItemValue;
        }
        #endregion

    
    }
}
