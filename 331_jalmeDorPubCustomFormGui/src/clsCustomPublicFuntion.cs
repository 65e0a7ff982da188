/*
 * Builds the custom-form category hierarchy into a TreeView, a TreeNode or a ToolStripMenuItem
 * drop-down, adds the forms that belong to each category, and opens a chosen form in a window.
 * Categories and forms come from an Inf_clsCustomFormServ proxy created for each call. When a call
 * fails, the exception is logged and the result stays null, so the caller returns without changing
 * the UI. Categories arrive as a flat list linked by parent ID and are placed by repeated scans.
 * Forms are then hung under the category whose type ID matches. On the menu path, two hashtables
 * map each created item to its category or form, so categories must be loaded before forms are
 * added and empty categories are pruned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Pub.CustomForm.Gui
{
	public class clsCustomPublicFuntion : iLoginInfo
	{
		#region 构造方法
		public clsCustomPublicFuntion()
		{
            m_hasTypeMenu = new Hashtable();
			m_hasFormMenu = new Hashtable();
		}
		#endregion

		#region 字段
		/// <summary>
		/// Maps each category menu item to its clsCustom_Type. m_mniFoundInMenu uses it to find a
		/// parent by type ID, and m_mthClearEmptySubMenu uses it to tell category items apart from
		/// form items.
		/// </summary>
		private Hashtable m_hasTypeMenu;
		/// <summary>
		/// Maps each form menu item to its clsCustom_SubmitValue, so the single shared click
		/// handler can tell which form to open.
		/// </summary>
		private Hashtable m_hasFormMenu;
		/// <summary>
		/// When true, child category nodes and form nodes are not coloured, and each form node gets
		/// a placeholder child holding the form name. Top-level category nodes are coloured either
		/// way.
		/// </summary>
		private Boolean m_blnIsSearchesType = false;
		#endregion


		#region 属性

		/// <summary>
		/// Write-only. Set it before m_mthLoadType, m_mthLoadOwnerForm or m_mthSetFormToNode,
		/// because those calls read it while building nodes.
		/// </summary>
		public Boolean m_BlnIsSearchesType
		{
			set { m_blnIsSearchesType = value; }
		}
		#endregion

		#region 方法       
        /// <summary>
        /// 从数据库加载自定表单类别
        /// </summary>
        /// <param name="p_objSender">p_objSender可以是TreeView或TreeNode</param>
        public void m_mthLoadType(object p_objSender)
        {
            // For a TreeView or a TreeNode argument, exactly one of these casts succeeds. For any
            // other type both are null, and no node is attached anywhere.
            TreeView trvService = p_objSender as TreeView;
            TreeNode trnService = p_objSender as TreeNode;

            #region 从服务层取数
            clsCustom_Type[] objTypes = null;
            long lngRes = 0;

            Inf_clsCustomFormServ objSvc = null;
            try
            {
                // A new proxy is created for each call. The categories are requested for the
                // current m_strHJALRIRIAID_CHR value.
                objSvc = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                lngRes = objSvc.m_lngLoadAllType(out objTypes, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            // A failed or empty lookup leaves the existing tree untouched.
            if (objTypes == null)
            {
                return;
            }
            #endregion

            // Only a TreeView is cleared before rebuilding. A TreeNode target keeps any children
            // it already has.
            if (trvService != null)
                trvService.Nodes.Clear();

            // The categories are copied into an ArrayList so that each placed category can be
            // removed while the rest are retried.
            ArrayList arrlstTypes = new ArrayList(objTypes);

            int i = 0;
            TreeNode trnTemp = null;

            // Each placement removes the category and resets i to 0, so every later scan starts
            // over on the shorter list. Example: for [B (parent A), A (root)], B is skipped at
            // i=0, and A is placed at i=1 and removed. The next scan then finds A for B. The loop
            // ends when a full scan places nothing, so a category whose parent never appears is
            // left out.
            while (arrlstTypes.Count > 0 && i < arrlstTypes.Count)
            {
                clsCustom_Type itmType = arrlstTypes[i++] as clsCustom_Type;

                // A parent ID of 0 marks a top-level category.
                if (itmType.m_intParentID == 0)
                {
                    trnTemp = new TreeNode(itmType.m_strTypeName);
                    trnTemp.Tag = itmType;
                    // Black when the logged-in employee created the category, grey otherwise.
                    trnTemp.ForeColor = m_clrSetTextColor(itmType.m_strCreateID);

                    if (trvService != null)
                        trvService.Nodes.Add(trnTemp);
                    else if (trnService != null)
                        trnService.Nodes.Add(trnTemp);

                    arrlstTypes.Remove(itmType);
                    i = 0;
                }
                else
                {
                    TreeNode trnUp = null;
                    // The parent is searched depth-first through everything placed so far, not
                    // only the top level.
                    if (trvService != null)
                        trnUp = m_trnFoundInTree(itmType.m_intParentID, trvService);
                    else if (trnService != null)
                        trnUp = m_trnFoundInNodee(itmType.m_intParentID, trnService);

                    // If the parent is not placed yet, the item stays in the list and i has
                    // already moved on to the next entry.
                    if (trnUp != null)
                    {
                        trnTemp = new TreeNode(itmType.m_strTypeName);
                        trnTemp.Tag = itmType;

                        if (m_blnIsSearchesType == false)
                            trnTemp.ForeColor = m_clrSetTextColor(itmType.m_strCreateID);

                        trnUp.Nodes.Add(trnTemp);
                        arrlstTypes.Remove(itmType);
                        i = 0;
                    }
                }
            }

            if (trvService != null)
                trvService.ExpandAll();
        }

        /// <summary>
        /// Menu version of the same placement loop. Category items are not coloured, and each
        /// created item is registered in m_hasTypeMenu, because the parent lookup goes through that
        /// map rather than through a Tag. The drop-down is always cleared first.
        /// </summary>
        public void m_mthLoadType(ToolStripMenuItem p_mniSender)
        {
            #region  从服务层取数
            clsCustom_Type[] objTypes = null;
            long lngRes = 0;

            Inf_clsCustomFormServ objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                lngRes = objSvc.m_lngLoadAllType(out objTypes, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            if (objTypes == null)
            {
                return;
            }
            #endregion

            p_mniSender.DropDownItems.Clear();

            ArrayList arrlstTypes = new ArrayList(objTypes);

            int i = 0;
            ToolStripMenuItem mniTemp = null;

            while (arrlstTypes.Count > 0 && i < arrlstTypes.Count)
            {
                clsCustom_Type itmType = arrlstTypes[i++] as clsCustom_Type;

                if (itmType.m_intParentID == 0)
                {
                    mniTemp = new ToolStripMenuItem(itmType.m_strTypeName);

                    p_mniSender.DropDownItems.Add(mniTemp);
                    // Registering the item is what lets m_mniFoundInMenu find it later as a parent
                    // and lets m_mthClearEmptySubMenu treat it as a category.
                    m_hasTypeMenu.Add(mniTemp, itmType);

                    arrlstTypes.Remove(itmType);
                    i = 0;
                }
                else
                {
                    // This method never registers p_mniSender itself, so the search can match only
                    // its descendants.
                    ToolStripMenuItem mniUp = m_mniFoundInMenu(p_mniSender, itmType.m_intParentID);
                    if (mniUp != null)
                    {
                        mniTemp = new ToolStripMenuItem(itmType.m_strTypeName);

                        mniUp.DropDownItems.Add(mniTemp);
                        m_hasTypeMenu.Add(mniTemp, itmType);

                        arrlstTypes.Remove(itmType);
                        i = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Searches depth-first from p_mniChild, returning the first item in drop-down order whose
        /// registered type ID equals p_intTypeID, or null. An item that is missing from
        /// m_hasTypeMenu is not matched itself, but its children are still searched.
        /// </summary>
        private ToolStripMenuItem m_mniFoundInMenu(ToolStripMenuItem p_mniChild, int p_intTypeID)
        {
            if (m_hasTypeMenu.Contains(p_mniChild) == true)
            {
                if (((clsCustom_Type)m_hasTypeMenu[p_mniChild]).m_intTypeID == p_intTypeID)
                    return p_mniChild;
            }

            if (p_mniChild.DropDownItems.Count > 0)
            {
                foreach (ToolStripMenuItem mniChild in p_mniChild.DropDownItems)
                {
                    ToolStripMenuItem mniTemp = m_mniFoundInMenu(mniChild, p_intTypeID);
                    if (mniTemp != null)
                        return mniTemp;
                }
            }

            return null;
        }
        
        /// <summary>
        /// 根据所属人判断字体颜色，医生自己所有的表单为黑色字,不是医生自己所有的表单为灰体字.
        /// </summary>
        /// <param name="p_strEmployeeID">所属人</param>
        /// <returns>Color</returns>
        private Color m_clrSetTextColor(string p_strEmployeeID)
        {
            // Both IDs are trimmed before the comparison, so padding does not change the colour. A
            // null creator ID throws here.
            return p_strEmployeeID.Trim() == clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo.Trim() ? Color.Black : Color.Gray;
        }

        /// <summary>
        /// Tries every root node of the view and its descendants, and returns the first category
        /// node with a matching ID, or null.
        /// </summary>
        private TreeNode m_trnFoundInTree(int p_intTypeID, TreeView p_trvType)
        {
            TreeNode trnTemp = null;

            foreach (TreeNode trnType in p_trvType.Nodes)
            {
                trnTemp = m_trnFoundNode(trnType, p_intTypeID);
                if (trnTemp != null)
                    return trnTemp;
            }

            return null;
        }

        /// <summary>
        /// Same search as m_trnFoundInTree, but limited to the children of p_trnType. The node
        /// itself is never compared.
        /// </summary>
        private TreeNode m_trnFoundInNodee(int p_intTypeID, TreeNode p_trnType)
        {
            TreeNode trnTemp = null;

            foreach (TreeNode trnType in p_trnType.Nodes)
            {
                trnTemp = m_trnFoundNode(trnType, p_intTypeID);
                if (trnTemp != null)
                    return trnTemp;
            }

            return null;
        }

        /// <summary>
        /// Every node visited must carry a clsCustom_Type in Tag. Otherwise the cast or the member
        /// access throws.
        /// </summary>
        private TreeNode m_trnFoundNode(TreeNode p_trnSender, int p_intTypeID)
        {
            if (((clsCustom_Type)p_trnSender.Tag).m_intTypeID == p_intTypeID)
                return p_trnSender;
            else
            {
                if (p_trnSender.GetNodeCount(true) > 0)
                {
                    TreeNode trnTemp = null;
                    foreach (TreeNode trnChild in p_trnSender.Nodes)
                    {
                        trnTemp = m_trnFoundNode(trnChild, p_intTypeID);
                        if (trnTemp != null)
                            return trnTemp;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// The order matters. Forms are placed under category items found through m_hasTypeMenu,
        /// and pruning needs those forms in place to tell which categories are empty. A null item
        /// is ignored.
        /// </summary>
        public void m_mthLoadCustomForm(ToolStripMenuItem p_mniSender)
        {
            if (p_mniSender == null)
                return;

            m_mthLoadType(p_mniSender);
            m_mthAddCustomFormToMenu(p_mniSender);
            m_mthClearEmptySubMenu(p_mniSender);

        }
        /// <summary>
        /// 加载门诊自定义表单
        /// </summary>
        /// <param name="p_strCustomFormName"></param>
        public void m_mthShowCustomFormOpd(string p_strCustomFormName)
        {
            // m_intInOROutPatientStatus is instance state that m_mthShowCustomForm reads later, so
            // it has to be set before the load. This entry point uses 0.
            m_intInOROutPatientStatus = 0;
            m_mthShowCustomForm(p_strCustomFormName);
        }

        /// <summary>
        /// 加载住院自定义表单
        /// </summary>
        /// <param name="p_strCustomFormName"></param>
        public void m_mthShowCustomFormIpd(string p_strCustomFormName) {
            // This entry point uses 1, which is also the field's starting value.
            m_intInOROutPatientStatus = 1;
            m_mthShowCustomForm(p_strCustomFormName);
        }

        /// <summary>
        /// Looks up the form by name and opens it with whatever m_intInOROutPatientStatus currently
        /// holds. A failed or null lookup simply returns.
        /// </summary>
        public void m_mthShowCustomForm(string p_strCustomFormName)
        {
            clsCustom_SubmitValue objSubmitValue = null;
            long lngRes = 0;

            Inf_clsCustomFormServ objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                lngRes = objSvc.m_lngGetSubmitForm(p_strCustomFormName, out objSubmitValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            if (objSubmitValue == null)
            {
                return;
            }

            m_mthShowCustomForm(objSubmitValue);
        }


        /// <summary>
        /// 加载自定义表单-导出
        /// </summary>
        /// <param name="p_strCustomFormName"></param>
        public void m_mthShowCustomForm1(string p_strCustomFormName)
        {
            // Same lookup by name as m_mthShowCustomForm.
            clsCustom_SubmitValue objSubmitValue = null;
            long lngRes = 0;

            Inf_clsCustomFormServ objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                lngRes = objSvc.m_lngGetSubmitForm(p_strCustomFormName, out objSubmitValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            if (objSubmitValue == null)
            {
                return;
            }

            // This overload passes the integer 1 to frmCustomFormBase instead of the patient
            // status string.
            m_mthShowCustomForm(objSubmitValue, 1);
        }

        #region 弹出自定义表单浏览界面
        /// <summary>
        /// Same lookup by name, but the form opens in frmCustomFormBaseNew, maximized and set to
        /// the global patient.
        /// </summary>
        public void m_mthShowCustomFormNew(string p_strCustomFormName)
        {
            clsCustom_SubmitValue objSubmitValue = null;
            long lngRes = 0;

            Inf_clsCustomFormServ objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                lngRes = objSvc.m_lngGetSubmitForm(p_strCustomFormName, out objSubmitValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            if (objSubmitValue == null)
            {
                return;
            }
            m_mthShowCustomFormNew(objSubmitValue);
        }

        private void m_mthShowCustomFormNew(clsCustom_SubmitValue p_objSubmitValue)
        {
            if (p_objSubmitValue == null)
            {
                return;
            }

            try
            {
                clsCustom_SubmitValue objSubmitValue = p_objSubmitValue;

                // A value with no pages is refetched by m_strFormName. The out argument overwrites
                // objSubmitValue, so whatever the service returns is what the window is built
                // from.
                if (objSubmitValue.m_objPagesArr == null || objSubmitValue.m_objPagesArr.Length == 0)
                {
                    long lngRes = 0;

                    Inf_clsCustomFormServ objSvc = null;
                    try
                    {
                        objSvc = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                        lngRes = objSvc.m_lngGetSubmitForm(objSubmitValue.m_strFormName, out objSubmitValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    catch (Exception objEx)
                    {
                        clsLogText objLog = new clsLogText();
                        objLog.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objEx.Message);
                    }
                    finally
                    {
                        if (objSvc != null)
                        {
                            objSvc = null;
                        }
                    }

                }
                frmCustomFormBaseNew frmForm = new frmCustomFormBaseNew(objSubmitValue, true);

                // Owner is set only for a top-level window, so the form stays above the main MDI
                // window and minimizes with it.
                if (frmForm.TopLevel)
                    frmForm.Owner = clsGlobalValueTool.s_frmMDIParent;

                frmForm.WindowState = FormWindowState.Maximized;
                // The global patient is passed in before Show is called.
                frmForm.m_mthSetPatient(clsGlobalValueTool.s_objGlobalPatient);
                frmForm.Show();

             
            }
            catch (Exception objEx)
            {
                // Any error while building or showing the window is displayed to the user with its
                // stack trace instead of propagating.
                MessageBox.Show(objEx.Message + "\n" + objEx.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Shared click handler for every form item. Items that are not in m_hasFormMenu are
        /// ignored. The form opens through the status-based overload, so the current
        /// m_intInOROutPatientStatus applies.
        /// </summary>
        private void m_mthCustomForm_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mniSender = sender as ToolStripMenuItem;

            if (m_hasFormMenu.Contains(mniSender) == true)
            {
                m_mthShowCustomForm((clsCustom_SubmitValue)m_hasFormMenu[mniSender]);
            }
        }
        /// <summary>
        /// Sent to frmCustomFormBase as a decimal string, "0" after m_mthShowCustomFormOpd and "1"
        /// after m_mthShowCustomFormIpd. Being internal, it can also be set elsewhere in the
        /// assembly.
        /// </summary>
        internal int m_intInOROutPatientStatus = 1;
        private void m_mthShowCustomForm(clsCustom_SubmitValue p_objSubmitValue)
        {
            if (p_objSubmitValue == null)
            {
                return;
            }

            try
            {
                clsCustom_SubmitValue objSubmitValue = p_objSubmitValue;

                // A value with no pages is refetched in full by name before the window is built.
                if (objSubmitValue.m_objPagesArr == null || objSubmitValue.m_objPagesArr.Length == 0)
                {
                    long lngRes = 0;

                    Inf_clsCustomFormServ objSvc = null;
                    try
                    {
                        objSvc = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                        lngRes = objSvc.m_lngGetSubmitForm(objSubmitValue.m_strFormName, out objSubmitValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    catch (Exception objEx)
                    {
                        clsLogText objLog = new clsLogText();
                        objLog.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objEx.Message);
                    }
                    finally
                    {
                        if (objSvc != null)
                        {
                            objSvc = null;
                        }
                    }

                }
   
                // The window opens centred on screen with a fixed height of 700.
                frmCustomFormBase frmForm = new frmCustomFormBase(objSubmitValue, true, m_intInOROutPatientStatus.ToString());

                frmForm.StartPosition = FormStartPosition.CenterScreen;
                frmForm.Height = 700;
                frmForm.Show();
            }
            catch (Exception objEx)
            {
                MessageBox.Show(objEx.Message + "\n" + objEx.StackTrace);
            }
        }

        /// <summary>
        /// Differs from the overload above only in passing IsAdmin, an int, to the constructor
        /// where that one passes the status string.
        /// </summary>
        private void m_mthShowCustomForm(clsCustom_SubmitValue p_objSubmitValue, int IsAdmin)
        {
            if (p_objSubmitValue == null)
            {
                return;
            }

            try
            {
                clsCustom_SubmitValue objSubmitValue = p_objSubmitValue;

                if (objSubmitValue.m_objPagesArr == null || objSubmitValue.m_objPagesArr.Length == 0)
                {
                    long lngRes = 0;

                    Inf_clsCustomFormServ objSvc = null;
                    try
                    {
                        objSvc = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                        lngRes = objSvc.m_lngGetSubmitForm(objSubmitValue.m_strFormName, out objSubmitValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    catch (Exception objEx)
                    {
                        clsLogText objLog = new clsLogText();
                        objLog.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objEx.Message);
                    }
                    finally
                    {
                        if (objSvc != null)
                        {
                            objSvc = null;
                        }
                    }

                }

                frmCustomFormBase frmForm = new frmCustomFormBase(objSubmitValue, true,IsAdmin);

                frmForm.StartPosition = FormStartPosition.CenterScreen;
                frmForm.Height = 700;
                frmForm.Show();
            }
            catch (Exception objEx)
            {
                MessageBox.Show(objEx.Message + "\n" + objEx.StackTrace);
            }
        }

        /// <summary>
        /// Recurses down to the leaves. At a leaf, only an item registered in m_hasTypeMenu,
        /// meaning an empty category, is detached from its owner. Form items are leaves that are
        /// not in that map, so they stay. p_mniSender is never registered, so it is never removed,
        /// even when empty. Exceptions are caught and discarded.
        /// </summary>
        private void m_mthClearEmptySubMenu(ToolStripMenuItem p_mniSender)
        {
            try
            {
                if (p_mniSender.DropDownItems.Count > 0)
                {
                    foreach (ToolStripMenuItem mniChild in p_mniSender.DropDownItems)
                        m_mthClearEmptySubMenu(mniChild);
                }
                else
                {
                    if (m_hasTypeMenu.Contains(p_mniSender) == true)
                    {
                        // The owner is captured before the item is detached, because
                        // m_mthClearEmptyParent needs it afterwards.
                        ToolStripMenuItem mniOwner = p_mniSender.OwnerItem as ToolStripMenuItem;

                        ((ToolStripMenuItem)p_mniSender.OwnerItem).DropDownItems.Remove(p_mniSender);

                        m_mthClearEmptyParent(mniOwner);
                    }
                }
            }
            catch (Exception objEx)
            {
                string strExMsg = objEx.Message;
            }
            
        }

        private void m_mthClearEmptyParent(ToolStripMenuItem p_mniParent)
        {
            // The walk ends on null. The caller passes null when the removed item's owner is not a
            // ToolStripMenuItem.
            if (p_mniParent == null)
                return;

            if (p_mniParent.DropDownItems.Count <0)
            {
                ToolStripMenuItem mniOwner = p_mniParent.OwnerItem as ToolStripMenuItem;

                ((ToolStripMenuItem)p_mniParent.OwnerItem).DropDownItems.Remove(p_mniParent);

                m_mthClearEmptyParent(mniOwner);
            }
        }

        /// <summary>
        /// Places each form under the category item whose type ID equals m_objType.m_intTypeID. A
        /// form whose category is not in the menu is skipped.
        /// </summary>
        private void m_mthAddCustomFormToMenu(ToolStripMenuItem p_mniSender)
        {
            clsCustom_SubmitValue[] objCustomForms = m_objGetSubmitValue();

            if (objCustomForms == null)
                return;

            for (int i = 0; i < objCustomForms.Length; i++)
            {
                ToolStripMenuItem mniUp = m_mniFoundInMenu(p_mniSender, objCustomForms[i].m_objType.m_intTypeID);
                if (mniUp != null)
                {
                    ToolStripMenuItem mniTemp = new ToolStripMenuItem(objCustomForms[i].m_strFormName);

                    // Every form item shares this one handler, which identifies the form through
                    // m_hasFormMenu.
                    mniTemp.Click += new EventHandler(m_mthCustomForm_Click);

                    // m_intPosition is the insertion index unless it exceeds the current count.
                    // With 3 existing items, position 2 goes before the third item, 3 goes at the
                    // end through Insert, and 5 is appended through Add. Positions count the items
                    // already present, so the arrival order of the forms matters.
                    if (objCustomForms[i].m_intPosition > mniUp.DropDownItems.Count)
                        mniUp.DropDownItems.Add(mniTemp);
                    else
                        mniUp.DropDownItems.Insert(objCustomForms[i].m_intPosition, mniTemp);

                    // This registration is what makes the click handler recognise the item.
                    m_hasFormMenu.Add(mniTemp, objCustomForms[i]);
                }
            }
        }

        /// <summary>
        /// Gathers department IDs from m_objInDept, m_objLabDept and m_objOutDept, where a null or
        /// empty list adds nothing and repeated IDs are kept. It then asks for the forms available
        /// to the logged-in employee number and those departments.
        /// </summary>
        private clsCustom_SubmitValue[] m_objGetSubmitValue()
        {
            clsCustom_SubmitValue[] objCustomForms=null;
            List<string> lstsList = new List<string>();
            long lngRes=0;
        
            if(clsGlobalValueTool.m_ObjGlobalEmployee.m_objInDept!=null&&clsGlobalValueTool.m_ObjGlobalEmployee.m_objInDept.Length!=0)
            {
                for (int i = 0; i < clsGlobalValueTool.m_ObjGlobalEmployee.m_objInDept.Length; i++)
                {
                    lstsList.Add(clsGlobalValueTool.m_ObjGlobalEmployee.m_objInDept[i].m_strDEPTID_CHR);
                }
            }
            if (clsGlobalValueTool.m_ObjGlobalEmployee.m_objLabDept != null && clsGlobalValueTool.m_ObjGlobalEmployee.m_objLabDept.Length != 0)
            {
                for (int i = 0; i < clsGlobalValueTool.m_ObjGlobalEmployee.m_objLabDept.Length; i++)
                {
                    lstsList.Add(clsGlobalValueTool.m_ObjGlobalEmployee.m_objLabDept[i].m_strDEPTID_CHR);
                }
            }
            if (clsGlobalValueTool.m_ObjGlobalEmployee.m_objOutDept != null && clsGlobalValueTool.m_ObjGlobalEmployee.m_objOutDept.Length != 0)
            {
                for (int i = 0; i < clsGlobalValueTool.m_ObjGlobalEmployee.m_objOutDept.Length; i++)
                {
                    lstsList.Add(clsGlobalValueTool.m_ObjGlobalEmployee.m_objOutDept[i].m_strDEPTID_CHR);
                }
            }

            Inf_clsCustomFormServ objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                lngRes = objSvc.m_lngGetSubmitForms(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo, lstsList.ToArray(), out objCustomForms, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            // A non-positive result, a null or empty array, or a caught exception (which leaves
            // lngRes at 0) all come back as null, so callers only check for null.
            if (lngRes <= 0 || objCustomForms == null || objCustomForms.Length == 0)
                return null;  

            return objCustomForms;
        }



        /// <summary>
        /// Run after m_mthLoadType has built the categories. Each form is tested against every root
        /// node and everything below it.
        /// </summary>
        public void m_mthLoadOwnerForm(TreeView p_trvMain)
        {
            clsCustom_SubmitValue[] objCustomForms = m_objGetSubmitValue();

            if (objCustomForms != null)
            {
                for (int i = 0; i < objCustomForms.Length; i++)
                {
                    foreach(TreeNode trnNode in p_trvMain.Nodes)
                        m_mthAddFormToNode(trnNode, objCustomForms[i]);
                }
            }
        }

        /// <summary>
        /// Same as m_mthLoadOwnerForm, but it starts from the children of p_trnSender, and
        /// p_trnSender itself is never matched.
        /// </summary>
        public void m_mthSetFormToNode(TreeNode p_trnSender)
        {
            clsCustom_SubmitValue[] objCustomForms = m_objGetSubmitValue();

            if (objCustomForms != null)
            {
                for (int i = 0; i < objCustomForms.Length; i++)
                {
                    foreach (TreeNode trnNode in p_trnSender.Nodes)
                        m_mthAddFormToNode(trnNode, objCustomForms[i]);
                }
            }
        }

        /// <summary>
        /// Descends only through nodes tagged with clsCustom_Type, so form nodes are never entered.
        /// Once a category matches, the form is added there and that branch is not searched
        /// further.
        /// </summary>
        private void m_mthAddFormToNode(TreeNode p_trnNode, clsCustom_SubmitValue p_objSubmitValue)
        {
            if (p_trnNode.Tag is clsCustom_Type)
            {
                if (((clsCustom_Type)p_trnNode.Tag).m_intTypeID == p_objSubmitValue.m_objType.m_intTypeID)
                {
                    TreeNode nodTemp = new TreeNode(p_objSubmitValue.m_strFormName);
                    nodTemp.Tag = p_objSubmitValue;

                    if (m_blnIsSearchesType)
                        nodTemp.Nodes.Add(p_objSubmitValue.m_strFormName);

                    // The comparison is exact and untrimmed, unlike the category colour check.
                    if (m_blnIsSearchesType == false)
                        nodTemp.ForeColor = p_objSubmitValue.m_strEmployeeID == clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo ? System.Drawing.Color.Blue : System.Drawing.Color.Gray;//自定义表单名称要求改为蓝色！

                    // Same position rule as the menu: the form is inserted at m_intPosition unless
                    // that exceeds the child count, in which case it is appended.
                    if (p_objSubmitValue.m_intPosition > p_trnNode.Nodes.Count)
                        p_trnNode.Nodes.Add(nodTemp);
                    else
                        p_trnNode.Nodes.Insert(p_objSubmitValue.m_intPosition, nodTemp);
                }
                else
                {
                    if (p_trnNode.Nodes.Count > 0)
                    {
                        foreach (TreeNode trnNode in p_trnNode.Nodes)
                            m_mthAddFormToNode(trnNode, p_objSubmitValue);
                    }
                }
            }
        }

        public void m_mthClearEmptyTypeNode(TreeNode p_trnNode)
        {
            if (p_trnNode == null)
                return;

            // A category node with no children is removed. Any other node with children has its
            // children visited. Leaf form nodes stay.
            if (p_trnNode.Tag is clsCustom_Type && p_trnNode.Nodes.Count == 0)
            {
                p_trnNode.Remove();

                if (p_trnNode.Parent != null)
                    m_mthClearEmptyTypeNode(p_trnNode.Parent);
            }
            else
            {
                if (p_trnNode.Nodes.Count > 0)
                {
                    foreach (TreeNode trnNode in p_trnNode.Nodes)
                    {
                        m_mthClearEmptyTypeNode(trnNode);
                    }
                }
            }

        }

        public void m_mthSetCustomFormField(TreeNode p_trnSender, clsCustom_SubmitValue p_objSubmitValue)
        { }

        /// <summary>
        /// Satisfies iLoginInfo by returning the global login info directly. Nothing is cached
        /// here.
        /// </summary>
        public clsLoginInfo LoginInfo
        {
            get { return clsGlobalValueTool.m_ObjGlobalLoginInfo; }
        }

		#endregion




	}

    public class clsCustomSyncField
    {
        public string m_strFieldID;
        public string m_strFieldName;
        public string m_strControlID;

        /// <summary>
        /// A list control bound to these objects shows the field name.
        /// </summary>
        public override string ToString()
        {
            return m_strFieldName;
        }
    }
}
