/*
 * Builds the navigation bar of the main community-system window and turns clicks on its items into
 * forms loaded by reflection. It also keeps the window's list of open work items in step with what
 * is open. Set_GUI_Apperance must run before any other method, because every method reaches the
 * form's controls through the viewer field it stores. m_mthAddOutLookBar reads a function setting
 * through the domain object to choose one of two bar controls, each with its own node type and
 * click handler. Each handler resolves a DLL path, creates the configured class, parses the
 * configured method name and invokes it, logging any failure rather than showing it.
 */
using System;
using jalmeDor.Base.ValueObject.SystemModule;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;
using CommunitySystem_MainServer_IWcf;
using jalmeDor.CommunityModule;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Global.Info;
using System.IO;
using System.Reflection;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Controller that creates its domain object once and reaches the form only through
    /// m_objViewer.
    /// </summary>
    public class clsCtl_CommunitySystem_Main : clsController_Base
    {
        #region ---------------------------Fields--------------------
        /// <summary>
        /// 视图层对象
        /// </summary>
        private frmCommunitySystem_Main m_objViewer;

        /// <summary>
        /// 域层
        /// </summary>
        private clsDcl_CommunitySystem_Main m_objDomain = null;

        #endregion

        #region Constructor

        public clsCtl_CommunitySystem_Main()
        {
            m_objDomain = new clsDcl_CommunitySystem_Main();
        }

        #endregion

        /// <summary>
        /// 设置View，实现View负责界面呈现，Controller负责控制。
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a
            // frmCommunitySystem_Main.
            m_objViewer = (frmCommunitySystem_Main)frmMDI_Child_Base_in;
        }

        #region ----------------Methods-----------------------
        
        /// <summary>
        /// 向导航栏中添加奥特巴项
        /// </summary>
        internal void m_mthAddOutLookBar()
        {
            //数据读取方式

            long lngRes = 0;
            // Only an out value of exactly 1 selects the community-module bar; any other value
            // falls back to the base-control bar and its own node query.
            m_objDomain.m_lngGetSystemFunctionSettingOutStatus("1712", "0017", out lngRes);

            // The logged-in employee id is passed to whichever node query runs below.
            string strCurrEmpID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;

            if (lngRes == 1)
            {
                jalmeDor.CommunitySystemVO.clsEmrModuleNode_VO pobjCurrentModuleNode = null;
                long lngvalue = m_objDomain.m_lngGetNavigationOutLookBarMoudleNodes(strCurrEmpID, out pobjCurrentModuleNode);
                // Only a null root node counts as failure: the user sees an error box and the left
                // panel stays empty.
                if (pobjCurrentModuleNode == null)
                {
                    MessageBox.Show("初始化表单列表失败", "社区卫生服务信息管理系统", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The bar is docked to fill the left panel of the horizontal split container,
                    // and its clicks are routed to m_ctlNavigationBar_evnItemClick.
                    m_objViewer.m_ctlNavigationBar = new jalmeDor.CommunityModule.ctlOutLookBar(pobjCurrentModuleNode);
                    m_objViewer.m_ctlNavigationBar.evnItemClick += new jalmeDor.CommunityModule.ctlOutLookBar.ItemClickEventHandler(m_ctlNavigationBar_evnItemClick);
                    m_objViewer.m_ctlNavigationBar.Dock = DockStyle.Fill;
                    m_objViewer.m_spcHor.Panel1.Controls.Add(m_objViewer.m_ctlNavigationBar);
                }
            }
            else
            {
                jalmeDor.Base.ValueObject.SystemModule.clsEmrModuleNode_VO pobjCurrentModuleNode = null;
                long lngvalue = m_objDomain.m_lngGetOutLookBarMoudleNodes_H(strCurrEmpID, out pobjCurrentModuleNode);
                if (pobjCurrentModuleNode == null)
                {
                    MessageBox.Show("初始化表单列表失败", "社区卫生服务信息管理系统", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Same placement as the other branch, but the base-control bar delivers module
                    // objects directly, so it is wired to m_ctlBar_evnItemClick.
                    m_objViewer.m_ctlBar = new jalmeDor.Base.Control.ctlOutLookBar(pobjCurrentModuleNode);
                    m_objViewer.m_ctlBar.Dock = DockStyle.Fill;
                    m_objViewer.m_ctlBar.evnItemClick += new jalmeDor.Base.Control.ctlOutLookBar.ItemClickEventHandler(m_ctlBar_evnItemClick);
                    m_objViewer.m_spcHor.Panel1.Controls.Add(m_objViewer.m_ctlBar);
                }
            }
        }

        /// <summary>
        /// Click handler for the community-module bar: unwraps the clicked node to its module and
        /// opens the form that the module's form info names. It returns silently for a click
        /// without data, or for a module without form info.
        /// </summary>
        void m_ctlNavigationBar_evnItemClick(object sender, jalmeDor.CommunityModule.ItemClickEventArgs e)
        {
            if (e.Data == null)
            {
                return;
            }
            jalmeDor.CommunitySystemVO.clsEmrModuleNode_VO objNode = e.Data;
            if (objNode == null)
            {
                return;
            }
            jalmeDor.CommunitySystemVO.clsEmrModule_VO pobjCurrentModule = objNode.m_ObjCurrentModuleNode;
            if (pobjCurrentModule != null && pobjCurrentModule.m_ObjFormInfo != null)
            {
                try
                {
                    // m_strGetValidPath returns null when no candidate file exists, which is
                    // turned into an exception so the catch below logs it.
                    string strPath = m_strGetValidPath(pobjCurrentModule.m_ObjFormInfo.m_StrDLLName);
                    if (string.IsNullOrEmpty(strPath))
                        throw new Exception("Invalid Dll Name");
                    Assembly newAssembly = Assembly.LoadFrom(strPath);
                    if (newAssembly == null)
                        throw new Exception("Load Assembly Error");
                    // The class name is matched ignoring case. A null result means the type was
                    // not found in the loaded assembly.
                    object formInstance = newAssembly.CreateInstance(
                        pobjCurrentModule.m_ObjFormInfo.m_StrOpraClassName,
                        true);
                    if (formInstance == null)
                        throw new Exception("Create Instance Error");
                    Type frmType = formInstance.GetType();
                    MethodInfo mthFrm = null;
                    string strMethodName = pobjCurrentModule.m_ObjFormInfo.m_StrOpraMethodName;
                    object[] ParamsList = null;
                    int i = strMethodName.IndexOf("(");
                    if (i != -1)
                    {
                        // The argument text lies between the first "(" and the last character. For
                        // "m_mthShow(1,2)", i is 9 and the length is 14, so Substring(10, 3) gives
                        // "1,2", which splits into the strings "1" and "2".
                        string strParams = strMethodName.Substring(i + 1, strMethodName.Length - i - 2);
                        object[] objs = strParams.Split(',');
                        ParamsList = objs;
                        strMethodName = strMethodName.Substring(0, i);
                        // The lookup is by name alone, and the arguments are passed as strings.
                        // The target method's parameters must therefore accept strings, or Invoke
                        // throws and the catch logs it.
                        mthFrm = frmType.GetMethod(strMethodName);
                    }
                    else
                    {
                        // Without parentheses, only a parameterless overload is found, and
                        // ParamsList stays null so Invoke passes no arguments.
                        mthFrm = frmType.GetMethod(pobjCurrentModule.m_ObjFormInfo.m_StrOpraMethodName, new Type[] { });
                    }
                    if (mthFrm == null)
                        throw new Exception("Get Method Eror");
                    // If the configured class is the main window's own type, the method runs on
                    // the existing viewer and the instance just created is not used.
                    if (frmType == this.m_objViewer.GetType())
                    {
                        mthFrm.Invoke(m_objViewer, ParamsList);
                    }
                    else
                    {
                        // The method runs first, and only afterwards is an MDI child form attached
                        // to the global MDI parent.
                        mthFrm.Invoke(formInstance, ParamsList);
                        if (formInstance is frmMDI_Child_Base)
                        {
                            ((frmMDI_Child_Base)formInstance).MdiParent = clsGlobalValueTool.s_frmMDIParent;
                        }
                    }
                }
                catch (Exception exp)
                {
                    // Every failure in the loading steps ends here: it is written to the log only,
                    // with no message box.
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogDetailError(exp, false);
                }
            }
        }


        /// <summary>
        /// Same loading steps as m_ctlNavigationBar_evnItemClick, but the base-control bar's event
        /// carries the module value object directly instead of a node wrapping it.
        /// </summary>
        void m_ctlBar_evnItemClick(object sender, jalmeDor.Base.Control.ItemClickEventArgs e)
        {
            if (e.Data == null)
            {
                return;
            }
            jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO pobjCurrentModule = e.Data;
            if (pobjCurrentModule != null && pobjCurrentModule.m_ObjFormInfo != null)
            {
                try
                {
                    string strPath = m_strGetValidPath(pobjCurrentModule.m_ObjFormInfo.m_StrDLLName);
                    if (string.IsNullOrEmpty(strPath))
                        throw new Exception("Invalid Dll Name");
                    Assembly newAssembly = Assembly.LoadFrom(strPath);
                    if (newAssembly == null)
                        throw new Exception("Load Assembly Error");
                    object formInstance = newAssembly.CreateInstance(
                        pobjCurrentModule.m_ObjFormInfo.m_StrOpraClassName,
                        true);
                    if (formInstance == null)
                        throw new Exception("Create Instance Error");
                    Type frmType = formInstance.GetType();
                    MethodInfo mthFrm = null;
                    string strMethodName = pobjCurrentModule.m_ObjFormInfo.m_StrOpraMethodName;
                    object[] ParamsList = null;
                    int i = strMethodName.IndexOf("(");
                    if (i != -1)
                    {
                        string strParams = strMethodName.Substring(i + 1, strMethodName.Length - i - 2);
                        object[] objs = strParams.Split(',');
                        ParamsList = objs;
                        strMethodName = strMethodName.Substring(0, i);
                        mthFrm = frmType.GetMethod(strMethodName);
                    }
                    else
                    {
                        mthFrm = frmType.GetMethod(pobjCurrentModule.m_ObjFormInfo.m_StrOpraMethodName, new Type[] { });
                    }
                    if (mthFrm == null)
                        throw new Exception("Get Method Eror");
                    if (frmType == this.m_objViewer.GetType())
                    {
                        mthFrm.Invoke(m_objViewer, ParamsList);
                    }
                    else
                    {
                        mthFrm.Invoke(formInstance, ParamsList);
                        if (formInstance is frmMDI_Child_Base)
                        {
                            ((frmMDI_Child_Base)formInstance).MdiParent = clsGlobalValueTool.s_frmMDIParent;
                        }
                    }
                }
                catch (Exception exp)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogDetailError(exp, false);
                }
            }
        }

        /// <summary>
        /// Tries the name as given, then relative to the current directory, then under the
        /// application's startup folder. It returns the first path that exists, or null if none
        /// does.
        /// </summary>
        private string m_strGetValidPath(string strPath)
        {
            string strRes = strPath;
            if (File.Exists(strRes))
                return strRes;
            strRes = @".\" + strPath;
            if (File.Exists(strRes))
                return strRes;
            strRes = Application.StartupPath + @"\" + strPath;
            if (File.Exists(strRes))
                return strRes;
            return null;
        }

        /// <summary>
        /// Adds a work item to the open-item list, or selects the entry already there. Entries are
        /// matched by the text of their first column against the item's Title, so two items with
        /// the same title share one entry.
        /// </summary>
        internal void m_mthAddListViewItem(IWorkItem p_iwiCurrent)
        {
            if (p_iwiCurrent == null)
            {
                return;
            }
            bool blnHasSameItem = false;
            for (int i = 0; i < m_objViewer.m_lsvOpenItem.Items.Count; i++)
            {
                if (m_objViewer.m_lsvOpenItem.Items[i].SubItems[0].Text == p_iwiCurrent.Title)
                {
                    m_objViewer.m_lsvOpenItem.Items[i].Selected = true;
                    blnHasSameItem = true;
                    break;
                }
            }
            if (!blnHasSameItem)
            {
                // The IWorkItem itself is kept in Tag, so the list entry can lead back to the work
                // item.
                ListViewItem item = new ListViewItem(p_iwiCurrent.Title);
                item.Tag = p_iwiCurrent;
                m_objViewer.m_lsvOpenItem.Items.Add(item);
                item.Selected = true;
            }
        }

        /// <summary>
        /// Removes the first entry whose title matches, then moves the selection to a neighbour.
        /// With entries A, B, C, removing B selects A, and removing A selects B. If no title
        /// matches, nothing is removed or selected.
        /// </summary>
        internal void m_mthRemoveListViewItem(IWorkItem p_iwiCurrent)
        {
            if (p_iwiCurrent == null)
            {
                return;
            }
            ListViewItem NextItem = null;
            ListViewItem PreItem = null;
            for (int i = 0; i < m_objViewer.m_lsvOpenItem.Items.Count; i++)
            {
                if (m_objViewer.m_lsvOpenItem.Items[i].SubItems[0].Text == p_iwiCurrent.Title)
                {
                    // The neighbours are captured before RemoveAt, because removal shifts the
                    // indexes of all later entries.
                    if (i - 1 >= 0)
                    {
                        PreItem = m_objViewer.m_lsvOpenItem.Items[i - 1];
                    }
                    if (i + 1 < m_objViewer.m_lsvOpenItem.Items.Count)
                    {
                        NextItem = m_objViewer.m_lsvOpenItem.Items[i + 1];
                    }
                    m_objViewer.m_lsvOpenItem.Items.RemoveAt(i);
                    break;
                }
            }

            // The previous entry is preferred; the next one is used only when the removed entry
            // was first.
            if (PreItem != null)
            {
                PreItem.Selected = true;
            }
            else if (NextItem != null)
            {
                NextItem.Selected = true;
            }
        }
        #endregion
    }
}
