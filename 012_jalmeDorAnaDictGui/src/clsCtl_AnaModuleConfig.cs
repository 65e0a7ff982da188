/*
 * Drives a form for maintaining a two-level module list: top-level modules (parent ID 0) appear as
 * tree roots, and form entries appear nested under them. m_mthInit loads every record from the
 * domain object and builds the tree and a combo of parent modules. It also fills
 * m_dictParentModules, which maps each parent ID to its tree node. m_mthSetModuleInfo fills the
 * editors from a record and switches to edit mode, while m_mthNew switches to add mode. m_mthSave
 * and m_mthDelete call the domain object, then patch the tree, the dictionary and the combo's
 * DataTable in place rather than reloading.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Pub.Utility;
using System.Data;

namespace jalmeDor.Ana.Dict.Gui
{
    /// <summary>
    /// Controller paired with frmAnaModuleConfig. Set_GUI_Apperance must run before any other
    /// method, because every method reads controls through m_objViewer.
    /// </summary>
    class clsCtl_AnaModuleConfig:clsController_Base
    {
        frmAnaModuleConfig m_objViewer = null;
        clsDcl_AnaModuleConfig m_objDomain = null;

        /// <summary>
        /// Maps a top-level module ID to its root tree node. It is the lookup used to attach child
        /// nodes, both at load and after adding a child, and its keys feed the parent-module combo.
        /// </summary>
        Dictionary<int, TreeNode> m_dictParentModules = new Dictionary<int, TreeNode>();

        /// <summary>
        /// True after m_mthNew and false after m_mthSetModuleInfo. It decides whether m_mthSave
        /// adds a record or updates one, and whether m_objGetModuleInfo builds a new object or
        /// edits the selected node's Tag.
        /// </summary>
        private bool m_blnIsNew = false;

        public clsCtl_AnaModuleConfig()
        {
            m_objDomain = new clsDcl_AnaModuleConfig();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The as cast gives null if a different form type is passed.
            m_objViewer = frmMDI_Child_Base_in as frmAnaModuleConfig;
        }

        internal void m_mthInit()
        {
            // Clearing both the tree and the dictionary first lets m_mthInit be called again to
            // reload without duplicate nodes or duplicate dictionary keys.
            m_objViewer.tvModule.Nodes.Clear();
            m_dictParentModules.Clear();

            clsAnaModuleInfo[] objModuleInfo = null;

            m_objDomain.m_lngGetAllModuleInfo(out objModuleInfo);
            // A null result leaves the tree empty, the combo untouched and the icon menus
            // unloaded.
            if (objModuleInfo == null)
            {
                return;
            }

            // The first pass creates only the roots, so the second pass can find any parent
            // wherever it sits in the array. Dictionary.Add throws if two top-level records share
            // a module ID.
            foreach (clsAnaModuleInfo objModule in objModuleInfo)
            {
                if (objModule.m_intParentID == 0)
                {
                    TreeNode tvnModule = new TreeNode();
                    tvnModule.Text = objModule.m_strCaptionName;
                    tvnModule.Tag = objModule;

                    this.m_objViewer.tvModule.Nodes.Add(tvnModule);

                    m_dictParentModules.Add(objModule.m_intModuleID, tvnModule);
                }
            }

            // In the second pass, a record whose parent ID is not a top-level module, such as a
            // child of a child, gets no node and does not appear in the tree.
            foreach (clsAnaModuleInfo objModule in objModuleInfo)
            {
                if (objModule.m_intParentID != 0)
                {
                    if (m_dictParentModules.ContainsKey(objModule.m_intParentID))
                    {
                        TreeNode tvnModule = new TreeNode();
                        tvnModule.Text = objModule.m_strCaptionName;
                        tvnModule.Tag = objModule;

                        m_dictParentModules[objModule.m_intParentID].Nodes.Add(tvnModule);
                    }
                }
            }

            // The columns are added without a type, so they hold strings; the save and delete code
            // therefore filters with quoted values such as id='7'.
            DataTable dtModuleBelongTable = new DataTable();
            dtModuleBelongTable.Columns.Add("id");
            dtModuleBelongTable.Columns.Add("name");

            // Adds one combo row per top-level module, in the dictionary's enumeration order.
            foreach (int intID in m_dictParentModules.Keys)
            {
                clsAnaModuleInfo objModuleBelong = m_dictParentModules[intID].Tag as clsAnaModuleInfo;
                if (objModuleBelong == null)
                    continue;

                dtModuleBelongTable.Rows.Add(objModuleBelong.m_intModuleID, objModuleBelong.m_strCaptionName);
            }

            dtModuleBelongTable.AcceptChanges();

            m_objViewer.cboModuleBelong.DataSource = dtModuleBelongTable;
            m_objViewer.cboModuleBelong.ValueMember = "id";
            m_objViewer.cboModuleBelong.DisplayMember = "name";
            // m_blnValid treats an empty SelectedValue as no parent chosen.
            m_objViewer.cboModuleBelong.SelectedValue = "";

            //加载图标
            m_mthSetImgList();
        }

        internal void m_mthNew()
        {
            // m_mthClearModuleInfo checks rdbForm; the lines below then uncheck both type buttons,
            // so the user must pick a type before m_blnValid passes.
            m_mthClearModuleInfo();

            m_blnIsNew = true;

            m_objViewer.tvModule.SelectedNode = null;

            // The type can only be chosen while adding. m_mthSetModuleInfo and a successful save
            // or delete disable pnlType again.
            m_objViewer.pnlType.Enabled = true;
            m_objViewer.rdbModule.Checked = false;
            m_objViewer.rdbForm.Checked = false;
            m_objViewer.rdbValid.Checked = true;
        }

        /// <summary>
        /// Checks run in order, and the first failure shows its message, focuses the offending
        /// editor where there is one, and returns false. Only form entries (rdbForm) need a parent
        /// module, DLL, class and method; a top-level module needs just a type, caption and status.
        /// </summary>
        private bool m_blnValid()
        {
            if (!m_objViewer.rdbModule.Checked && !m_objViewer.rdbForm.Checked)
            {
                clsMessageBox.Show("请选择类型。");
                return false;
            }

            if (m_objViewer.txtCaptionName.Text.Trim() == "")
            {
                clsMessageBox.Show("请输入标题。");
                m_objViewer.txtCaptionName.Focus();
                return false;
            }

            if (m_objViewer.rdbForm.Checked)
            {
                if (m_objViewer.cboModuleBelong.SelectedValue == null || m_objViewer.cboModuleBelong.SelectedValue.ToString().Trim() == "")
                {
                    clsMessageBox.Show("请选择所属模块。");
                    m_objViewer.cboModuleBelong.Focus();
                    return false;
                }

                if (m_objViewer.txtAssembly.Text.Trim() == "")
                {
                    clsMessageBox.Show("请输入DLL名称。");
                    m_objViewer.txtAssembly.Focus();
                    return false;
                }

                if (m_objViewer.txtClassName.Text.Trim() == "")
                {
                    clsMessageBox.Show("请输入类名称。");
                    m_objViewer.txtClassName.Focus();
                    return false;
                }

                if (m_objViewer.txtMethodName.Text.Trim() == "")
                {
                    clsMessageBox.Show("请输入操作名称。");
                    m_objViewer.txtMethodName.Focus();
                    return false;
                }
            }

            if (!m_objViewer.rdbValid.Checked && !m_objViewer.rdbInvalid.Checked)
            {
                clsMessageBox.Show("请选择状态。");
                return false;
            }

            return true;
        }

        internal void m_mthSave()
        {
            if (!m_blnValid())
                return;

            // Returns null only when editing with no node selected; nothing is saved then and no
            // message is shown.
            clsAnaModuleInfo objModuleInfo = m_objGetModuleInfo();
            if (objModuleInfo == null)
                return;

            // Each domain call reports success with any value above -1.
            long lngRes = -1;

            if (m_blnIsNew)
            {
                int intModuleID = 0;
                // The new record's ID comes back through intModuleID and is copied onto the object
                // that becomes the node's Tag.
                lngRes = m_objDomain.m_lngAddModuleInfo(objModuleInfo, out intModuleID);

                if (lngRes > -1)
                {
                    //树型控件中添加模块信息
                    objModuleInfo.m_intModuleID = intModuleID;

                    TreeNode tvnModule = new TreeNode();
                    tvnModule.Text = objModuleInfo.m_strCaptionName;
                    tvnModule.Tag = objModuleInfo;

                    // A new top-level module becomes a tree root, is registered in
                    // m_dictParentModules and gets a combo row, so later form entries can be filed
                    // under it.
                    if (objModuleInfo.m_intType == (int)enumModuteType.PARENT)
                    {
                        this.m_objViewer.tvModule.Nodes.Add(tvnModule);

                        m_dictParentModules.Add(objModuleInfo.m_intModuleID, tvnModule);

                        //添加下拉框
                        DataTable dtModules = m_objViewer.cboModuleBelong.DataSource as DataTable;

                        dtModules.Rows.Add(objModuleInfo.m_intModuleID, objModuleInfo.m_strCaptionName);
                        dtModules.AcceptChanges();

                        m_objViewer.cboModuleBelong.DataSource = dtModules;
                    }
                    else
                    {
                        // A new form entry is attached under its parent's node. If the parent ID
                        // is not in the dictionary, the record is still saved but gets no place in
                        // the tree.
                        if (m_dictParentModules.ContainsKey(objModuleInfo.m_intParentID))
                        {
                            m_dictParentModules[objModuleInfo.m_intParentID].Nodes.Add(tvnModule);
                        }
                    }

                    m_objViewer.tvModule.SelectedNode = tvnModule;
                }
            }
            else
            {
                lngRes = m_objDomain.m_lngUpdateModuleInfo(objModuleInfo);
                if (lngRes > -1)
                {
                    // objModuleInfo is the selected node's Tag edited in place, so only the
                    // caption text needs refreshing; the Tag assignment stores the same object
                    // again.
                    if (objModuleInfo != null && m_objViewer.tvModule.SelectedNode != null)
                    {
                        m_objViewer.tvModule.SelectedNode.Text = objModuleInfo.m_strCaptionName;
                        m_objViewer.tvModule.SelectedNode.Tag = objModuleInfo;
                    }

                    // Renaming a top-level module also renames its combo row. For example, module
                    // 7 is found with the filter id='7' and its name cell is set to the new
                    // caption.
                    if (objModuleInfo.m_intType == (int)enumModuteType.PARENT)
                    {
                        DataTable dtModules = m_objViewer.cboModuleBelong.DataSource as DataTable;
                        DataRow[] rows = dtModules.Select("id='" + objModuleInfo.m_intModuleID + "'");
                        if (rows != null && rows.Length > 0)
                        {
                            rows[0]["name"] = objModuleInfo.m_strCaptionName;
                        }

                        dtModules.AcceptChanges();
                        m_objViewer.cboModuleBelong.SelectedValue = "";
                    }
                }
            }

            if (lngRes > -1)
            {
                clsMessageBox.Show("保存成功。");
                // After any successful save, the type cannot be changed again until m_mthNew is
                // called.
                m_objViewer.pnlType.Enabled = false;
                m_objViewer.tvModule.Focus();
            }
            else
            {
                clsMessageBox.Show("保存失败，请重试。");
            }
        }

        /// <summary>
        /// Asks for confirmation with Cancel as the default button, then deletes the selected
        /// node's record through the domain object. strOutMsg carries the domain's explanation and
        /// is shown only on failure.
        /// </summary>
        internal void m_mthDelete()
        {
            if (m_objViewer.tvModule.SelectedNode == null)
            {
                clsMessageBox.Show("请选择需要删除的模块。");
                return;
            }

            //请示用户。
            DialogResult res = MessageBox.Show("确定删除该模块？", "操作询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (res == DialogResult.Cancel)
            {
                return;
            }

            clsAnaModuleInfo objModuleInfo = m_objViewer.tvModule.SelectedNode.Tag as clsAnaModuleInfo;
            if (objModuleInfo != null)
            {
                string strOutMsg = "";
                long lngRes = m_objDomain.m_lngDeleteModuleInfo(objModuleInfo.m_intModuleID, out strOutMsg);

                if (lngRes > -1)
                {
                    clsMessageBox.Show("删除成功。");

                    // A deleted top-level module is dropped from the dictionary and from the
                    // combo's table, so new entries can no longer be filed under it.
                    if (objModuleInfo.m_intType == (int)enumModuteType.PARENT)
                    {
                        if (m_dictParentModules.ContainsKey(objModuleInfo.m_intModuleID))
                        {
                            m_dictParentModules[objModuleInfo.m_intModuleID] = null;
                            m_dictParentModules.Remove(objModuleInfo.m_intModuleID);
                        }

                        DataTable dtModules = m_objViewer.cboModuleBelong.DataSource as DataTable;
                        if (dtModules != null)
                        {
                            foreach (DataRow row in dtModules.Select("id='" + objModuleInfo.m_intModuleID + "'"))
                            {
                                row.Delete();
                            }
                            dtModules.AcceptChanges();
                        }
                    }

                    // TreeNode.Remove takes the node's child nodes out of the tree along with it.
                    m_objViewer.tvModule.SelectedNode.Remove();

                    m_objViewer.pnlType.Enabled = false;

                    m_objViewer.tvModule.Focus();
                }
                else
                {
                    clsMessageBox.Show("删除失败，请重试。\r\n\r\n" + strOutMsg);
                }
            }
        }

        /// <summary>
        /// Resets the editors to a blank form entry: caption, parent, DLL, class and method are
        /// cleared and enabled, and the form type and valid status are checked. The icon button
        /// text is left as it was.
        /// </summary>
        private void m_mthClearModuleInfo()
        {
            m_objViewer.txtCaptionName.Text = "";
            m_objViewer.rdbForm.Checked = true;
            m_objViewer.cboModuleBelong.SelectedValue = "";
            m_objViewer.cboModuleBelong.Enabled = true;
            m_objViewer.txtAssembly.Text = "";
            m_objViewer.txtAssembly.Enabled = true;
            m_objViewer.txtClassName.Text = "";
            m_objViewer.txtClassName.Enabled = true;
            m_objViewer.txtMethodName.Text = "";
            m_objViewer.txtMethodName.Enabled = true;
            m_objViewer.rdbValid.Checked = true;
        }

        /// <summary>
        /// Shows a record in the editors and puts the controller in edit mode, so the next
        /// m_mthSave updates rather than adds. A null record leaves the editors cleared and pnlType
        /// unchanged.
        /// </summary>
        internal void m_mthSetModuleInfo(clsAnaModuleInfo p_objModuleInfo)
        {
            m_blnIsNew = false;

            m_mthClearModuleInfo();

            if (p_objModuleInfo == null)
                return;

            m_objViewer.pnlType.Enabled = false;

            m_objViewer.txtCaptionName.Text = p_objModuleInfo.m_strCaptionName;

            // Top-level modules have no parent, DLL, class or method, so those editors are emptied
            // and locked; m_objGetModuleInfo still reads them and gets empty strings.
            if (p_objModuleInfo.m_intType == (int)enumModuteType.PARENT)
            {
                //父模块。
                m_objViewer.rdbModule.Checked = true;
                m_objViewer.cboModuleBelong.SelectedValue = "";
                m_objViewer.cboModuleBelong.Enabled = false;
                m_objViewer.txtAssembly.Text = "";
                m_objViewer.txtAssembly.Enabled = false;
                m_objViewer.txtClassName.Text = "";
                m_objViewer.txtClassName.Enabled = false;
                m_objViewer.txtMethodName.Text = "";
                m_objViewer.txtMethodName.Enabled = false;
            }
            else
            {
                //子窗口
                m_objViewer.rdbForm.Checked = true;
                m_objViewer.cboModuleBelong.SelectedValue = p_objModuleInfo.m_intParentID;
                m_objViewer.cboModuleBelong.Enabled = true;
                m_objViewer.txtAssembly.Text = p_objModuleInfo.m_strAssembly;
                m_objViewer.txtAssembly.Enabled = true;
                m_objViewer.txtClassName.Text = p_objModuleInfo.m_strClassName;
                m_objViewer.txtClassName.Enabled = true;
                m_objViewer.txtMethodName.Text = p_objModuleInfo.m_strMethod;
                m_objViewer.txtMethodName.Enabled = true;
            }

            if (p_objModuleInfo.m_intStatus == (int)enumStatus.有效)
            {
                m_objViewer.rdbValid.Checked = true;
            }
            else
            {
                m_objViewer.rdbInvalid.Checked = true;
            }

            // -1 means no icon and is shown as the text 无. m_objGetModuleInfo turns any
            // non-numeric button text back into -1.
            if (p_objModuleInfo.m_intIconIndex == -1)
            {
                m_objViewer.btnImageIndex.Text = "无";
            }
            else
            {
                m_objViewer.btnImageIndex.Text = p_objModuleInfo.m_intIconIndex.ToString();
            }
        }

        /// <summary>
        /// Copies the editors into a module object and returns it, or returns null when editing
        /// with no node selected. In edit mode the object is the selected node's Tag itself, so its
        /// fields change before the domain update runs.
        /// </summary>
        internal clsAnaModuleInfo m_objGetModuleInfo()
        {
            clsAnaModuleInfo objModuleInfo = null; 
            
            if (m_blnIsNew)
            {
                objModuleInfo = new clsAnaModuleInfo();
            }
            else
            {
                if (m_objViewer.tvModule.SelectedNode != null)
                {
                    objModuleInfo = m_objViewer.tvModule.SelectedNode.Tag as clsAnaModuleInfo;
                }
            }
            
            if(objModuleInfo==null)
                return null;

            objModuleInfo.m_strCaptionName = m_objViewer.txtCaptionName.Text.Trim();

            objModuleInfo.m_intType = (int)(m_objViewer.rdbModule.Checked
                ? enumModuteType.PARENT : enumModuteType.CHILD);

            // int.TryParse leaves 0 when the value is not a number, for example an empty string; 0
            // is the parent ID that m_mthInit treats as top-level.
            if (m_objViewer.cboModuleBelong.SelectedValue != null)
            {
                int.TryParse(m_objViewer.cboModuleBelong.SelectedValue.ToString().Trim(), out objModuleInfo.m_intParentID);
            }
            else
            {
                objModuleInfo.m_intParentID = (int)enumParentModules.父窗口;
            }

            objModuleInfo.m_strAssembly = m_objViewer.txtAssembly.Text.Trim();
            objModuleInfo.m_strClassName = m_objViewer.txtClassName.Text.Trim();
            objModuleInfo.m_strMethod = m_objViewer.txtMethodName.Text.Trim();

            objModuleInfo.m_intStatus = (int)(m_objViewer.rdbValid.Checked
                ? enumStatus.有效 : enumStatus.无效);

            string txt= m_objViewer.btnImageIndex.Text;
            // Convert.ToInt32 throws on text such as 无, so the catch maps any non-numeric button
            // text to -1, the no-icon value.
            try
            {
                objModuleInfo.m_intIconIndex = Convert.ToInt32(m_objViewer.btnImageIndex.Text);
            }
            catch {
                objModuleInfo.m_intIconIndex = -1;
            }

            return objModuleInfo;
        }

        /// <summary>
        /// Rebuilds the icon picker. Each image in m_imgSmallImages becomes a menu item labelled
        /// with its index, wired to the form's toolStripMenuItem1_Click and filed into one of five
        /// submenus by index. The submenus are cleared first so repeat calls do not duplicate
        /// items.
        /// </summary>
        internal void m_mthSetImgList()
        {
            m_objViewer.m_mni0_30.DropDownItems.Clear();
            m_objViewer.m_mni31_60.DropDownItems.Clear();
            m_objViewer.m_mni61_90.DropDownItems.Clear();
            m_objViewer.m_mni91_120.DropDownItems.Clear();
            m_objViewer.m_mni121_.DropDownItems.Clear();
            for (int i = 0; i < this.m_objViewer.m_imgSmallImages.Images.Count; i++)
            {
                // Bucket sizes: 0–30 holds 31 images; 31–60, 61–90 and 91–120 hold 30 each; 121
                // onward holds the rest. For example, index 45 goes to m_mni31_60.
                if (i <= 30)
                    m_objViewer.m_mni0_30.DropDownItems.Add(i.ToString(), m_objViewer.m_imgSmallImages.Images[i], m_objViewer.toolStripMenuItem1_Click);
                else if (i > 30 && i <= 60)
                    m_objViewer.m_mni31_60.DropDownItems.Add(i.ToString(), m_objViewer.m_imgSmallImages.Images[i], m_objViewer.toolStripMenuItem1_Click);
                else if (i > 60 && i <= 90)
                    m_objViewer.m_mni61_90.DropDownItems.Add(i.ToString(), m_objViewer.m_imgSmallImages.Images[i], m_objViewer.toolStripMenuItem1_Click);
                else if (i > 90 && i <= 120)
                    m_objViewer.m_mni91_120.DropDownItems.Add(i.ToString(), m_objViewer.m_imgSmallImages.Images[i], m_objViewer.toolStripMenuItem1_Click);
                else if (i > 120)
                    m_objViewer.m_mni121_.DropDownItems.Add(i.ToString(), m_objViewer.m_imgSmallImages.Images[i], m_objViewer.toolStripMenuItem1_Click);
            }
            
        }
    }
}
