/*
 * Builds the EMR navigation menu either as a TreeView or as a StackPanel of buttons and expanders,
 * from a module node tree fetched through a config service proxy for the current hjalriria and
 * employee. m_trnInitModuleNodes turns the node tree into TreeViewItems recursively, tags each
 * with its module value object and drops hidden modules. BuildMenu then reshapes the root's
 * children: leaf modules become buttons, modules with children become expanders holding a
 * TreeView, and event modules become expanders holding a case list. Item, button and case-list
 * clicks all go through the clsEmrModuleTool that each Build call creates before attaching any
 * handler. BuildMenu caches the fetched tree and reuses it on later calls; BuildTree neither reads
 * nor fills that cache.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Security.Principal;
using System.Windows.Media;
using jalmeDor;

namespace Emr.PatientExplorer
{
    /// <summary>
    /// 左侧菜单设置类
    /// </summary>
    public class clsEmrModuleSetting
    {
        // 模块状态：多行
        private const int c_intModuleStatusMultiLine = 1;
        // 模块状态：不在菜单中显示
        private const int c_intModuleStatusHidden = 2;
        // 模块状态：事件节点
        private const int c_intModuleStatusEvent = 3;

        /// <summary>
        /// Receives every module click from items and buttons; each Build call replaces it with a
        /// new instance before any handler is attached.
        /// </summary>
        private jalmeDor.Emr.Base.Gui.clsEmrModuleTool m_objEmrModuleTool;
        /// <summary>
        /// Set by the first successful BuildMenu call; while it is non-null, BuildMenu skips the
        /// service and rebuilds the menu from this same tree.
        /// </summary>
        private jalmeDor.Base.ValueObject.SystemModule.clsEmrModuleNode_VO m_GlobalObjModuleNode;


        /// <summary>
        /// 在TreeView上Build菜单
        /// </summary>
        /// <param name="trv"></param>
        public void BuildTree(ref TreeView trv)
        {
            this.m_objEmrModuleTool = new jalmeDor.Emr.Base.Gui.clsEmrModuleTool();
            jalmeDor.Base.ValueObject.SystemModule.clsEmrModuleNode_VO ClsEmrModuleNode_VO;
  
            jalmeDor.Emr.IWcf.Inf_clsConfigService ObjiService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsConfigService>();
            // The lookup is keyed by the global hjalriria ID and the logged-in employee ID. Only a
            // positive result adds a root item; otherwise the tree is left as it was.
            long lngRes = ObjiService.m_lngGetModuleInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, (IPrincipal)null, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, out ClsEmrModuleNode_VO);
            ObjiService = null;
            if (lngRes > 0)
            {
                // The added root is the "电子病历" item whose children are the visible modules, built
                // by m_trnInitModuleNodes.
                trv.Items.Add(this.m_trnInitModuleNodes(ClsEmrModuleNode_VO));
            }
        }


        /// <summary>
        /// 在StackPanel上Build菜单
        /// </summary>
        /// <param name="stkpnl">挂载菜单的容器</param>
        /// <param name="p_Template"></param>
        public void BuildMenu(ref StackPanel stkpnl, ControlTemplate p_Template)
        {
            // The panel is emptied first, so a repeated call replaces the menu instead of
            // appending a second copy.
            stkpnl.Children.Clear();
            this.m_objEmrModuleTool = new jalmeDor.Emr.Base.Gui.clsEmrModuleTool();
            jalmeDor.Base.ValueObject.SystemModule.clsEmrModuleNode_VO ClsEmrModuleNode_VO;
            jalmeDor.Emr.IWcf.Inf_clsConfigService ObjiService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsConfigService>();
            // Starts at 1 so that the cached path counts as success without a service call; only
            // the uncached path can make it zero or negative.
            long lngRes = 1;
            if (this.m_GlobalObjModuleNode != null)
            {
                ClsEmrModuleNode_VO = this.m_GlobalObjModuleNode;
            }
            else
            {
                lngRes = ObjiService.m_lngGetModuleInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, (IPrincipal)null, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, out ClsEmrModuleNode_VO);
            }
            ObjiService = null;
            if (lngRes > 0)
            {
                //如果是第一次取，则缓存一份，否则直接使用第一份
                //这样可以减少方法调用次数
                if (this.m_GlobalObjModuleNode == null)
                {
                    this.m_GlobalObjModuleNode = ClsEmrModuleNode_VO;
                }
                //先建立一个菜单List
                TreeViewItem trnCurrentItem = this.m_trnInitModuleNodes(ClsEmrModuleNode_VO);
                // The top-level items are copied out before the root is cleared, because the loop
                // below reads them while taking their children away.
                List<TreeViewItem> lstTreeViewItemSrc = new List<TreeViewItem>();
                foreach (TreeViewItem tvi in trnCurrentItem.Items)
                {
                    lstTreeViewItemSrc.Add(tvi);
                }
                // The top-level items themselves are never placed in the panel; only their Tag,
                // name and children are used.
                trnCurrentItem.Items.Clear();
                foreach (TreeViewItem trnCycItem in lstTreeViewItemSrc)
                {
                    // The Tag is the module value object that m_mthInitModuleNodes stored on each
                    // item.
                    jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO ObjEmrModule_VO = trnCycItem.Tag as jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO;
                    //事件节点不算
                    if (ObjEmrModule_VO.m_IntTstatus != c_intModuleStatusEvent)
                    {
                        //若没有子项，则自己是按钮级别
                        if (trnCycItem.Items.Count == 0)
                        {
                            // A module with no visible children becomes a single button that
                            // carries its module in Tag for btnFirstPage_Click.
                            Button btn = new Button();
                            btn.Content = ObjEmrModule_VO.m_StrModuleName;
                            btn.HorizontalAlignment = HorizontalAlignment.Stretch;
                            btn.HorizontalContentAlignment = HorizontalAlignment.Left;
                            btn.FontSize = 14;
                            btn.Margin = new Thickness(2);
                            btn.Tag = ObjEmrModule_VO;
                            btn.Click += this.btnFirstPage_Click;
                            stkpnl.Children.Add(btn);
                        }
                        else//下一级菜单
                        {
                            // A module with children becomes an expander that uses the caller's
                            // template and holds a new TreeView of those children.
                            Expander exp = new Expander();
                            exp.FontSize = 14;
                            exp.Header = ObjEmrModule_VO.m_StrModuleName;
                            exp.ExpandDirection = ExpandDirection.Down;
                            exp.Template = p_Template;
                            TreeView trnNextPage = new TreeView();
                            exp.Content = trnNextPage;
                            // Children are copied, then removed from trnCycItem before being added
                            // to trnNextPage, because a WPF item that still belongs to one
                            // ItemsControl cannot be added to another.
                            List<TreeViewItem> lstChileTreeViewItemSrc = new List<TreeViewItem>();
                            foreach (TreeViewItem tviChile in trnCycItem.Items)
                            {
                                lstChileTreeViewItemSrc.Add(tviChile);
                            }
                            trnCycItem.Items.Clear();
                            foreach (TreeViewItem trnChileItem in lstChileTreeViewItemSrc)
                            {
                                trnNextPage.Items.Add(trnChileItem);
                            }
                            stkpnl.Children.Add(exp);
                        }
                    }
                    else if (ObjEmrModule_VO.m_IntTstatus == c_intModuleStatusEvent)
                    {
                        // An event module gets an expander holding a patient case list instead of
                        // a list of child modules.
                        Expander exp = new Expander();
                        exp.FontSize = 14;
                        exp.Header = ObjEmrModule_VO.m_StrModuleName;
                        exp.ExpandDirection = ExpandDirection.Down;
                        exp.Template = p_Template;
                        EmrControl.uctrlCaseList ctlCaseList = new EmrControl.uctrlCaseList();
                        ctlCaseList.m_blnLoadAllCase = false;
                        ctlCaseList.ToolTip = "点击打开病历编辑";
                        bool blnLeftShow = false;
                        // The case list is loaded for the employee's default OPD ID, with false
                        // passed for both boolean arguments.
                        ctlCaseList.m_mthLoadCaseListEdit(blnLeftShow, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultOPDID, false);
                        // Picking a case in the list opens it in the editor through
                        // ctlCaseList_evtSelectChanged.
                        ctlCaseList.evtSelectChanged += ctlCaseList_evtSelectChanged;
                        exp.Content = ctlCaseList;
                        stkpnl.Children.Add(exp);
                    }
                }
            }
        }


        /// <summary>
        /// 初始化各模块列表
        /// </summary>
        /// <param name="p_objModuleNodes">模块菜单节点信息</param>
        /// <returns></returns>
        internal TreeViewItem m_trnInitModuleNodes(jalmeDor.Base.ValueObject.SystemModule.clsEmrModuleNode_VO p_objModuleNodes)
        {
            // A null node tree yields no root item at all.
            if (p_objModuleNodes == null)
            {
                return null;
            }
            TreeViewItem trnRoot = new TreeViewItem();
            trnRoot.Header = "电子病历";
            trnRoot.ExpandSubtree();//自动展开第一节点
            // Only the root node's children are converted; the root node's own module gets no item
            // and the root carries no Tag.
            m_mthInitModuleNodes(p_objModuleNodes.m_ArlChilds, ref trnRoot);
            return trnRoot;
        }


        //初始化各模块子菜单
        private void m_mthInitModuleNodes(List<jalmeDor.Base.ValueObject.SystemModule.clsEmrModuleNode_VO> p_arlModule, ref TreeViewItem p_trnParent)
        {
            if (p_arlModule.Count > 0)
            {
                for (int i = 0; i < p_arlModule.Count; i++)
                {
                    jalmeDor.Base.ValueObject.SystemModule.clsEmrModuleNode_VO objCmNodeVO = p_arlModule[i];
                    TreeViewItem trnCurrentItem = new TreeViewItem();
                    trnCurrentItem.Margin = new Thickness(0, 4, 0, 4);
                    trnCurrentItem.FontSize = 12;
                    trnCurrentItem.Header = objCmNodeVO.m_ObjCurrentModuleNode.m_StrModuleName;
                    // Children are built before this node's status is checked, so a hidden
                    // module's subtree is built and then dropped together with it.
                    if (objCmNodeVO.m_ArlChilds.Count > 0)
                    {
                        this.m_mthInitModuleNodes(objCmNodeVO.m_ArlChilds, ref trnCurrentItem);
                    }
                    // Status 1 gets a tooltip and the click handler; status 3 and other values are
                    // added without a handler and are handled later by BuildMenu.
                    if (objCmNodeVO.m_ObjCurrentModuleNode.m_IntTstatus == c_intModuleStatusMultiLine)
                    {
                        trnCurrentItem.ToolTip = "单击打开 " + objCmNodeVO.m_ObjCurrentModuleNode.m_StrModuleName;
                        // Only multi-line modules respond to clicks. Selected is a routed event
                        // that bubbles, so this handler also runs when a descendant item is
                        // selected; it acts only when its own item is the one selected.
                        trnCurrentItem.Selected += this.item_Click;
                    }
                    else if (objCmNodeVO.m_ObjCurrentModuleNode.m_IntTstatus == c_intModuleStatusHidden)
                    {
                        // Skipping here leaves the item untagged and unattached, so a hidden
                        // module and all of its descendants vanish; for children A (1), B (2), C
                        // (0) the parent gets A and C.
                        continue;
                    }
                    // The Tag is what item_Click and BuildMenu later read back as the module value
                    // object.
                    trnCurrentItem.Tag = objCmNodeVO.m_ObjCurrentModuleNode;
                    p_trnParent.Items.Add(trnCurrentItem);
                    objCmNodeVO = null;
                }
            }
        }


        /// <summary>
        /// Walks up the visual tree one parent at a time and returns the nearest ancestor of type
        /// T, or null when given null or when the top of the tree is reached.
        /// </summary>
        private T m_mthFindParent<T>(DependencyObject p_Element) where T : FrameworkElement
        {
            if (p_Element == null)
            {
                return null;
            }
            DependencyObject trnParentElement = VisualTreeHelper.GetParent(p_Element);
            if (trnParentElement == null)
            {
                return null;
            }
            else if (trnParentElement is T)
            {
                return trnParentElement as T;
            }
            else
            {
                return this.m_mthFindParent<T>(trnParentElement);
            }
        }

        //部分用户菜单点击绑定到该方法(TreeView)
        private void item_Click(object sender, RoutedEventArgs e)
        {
            // Without this check, selecting a nested multi-line item would also run the handler of
            // every multi-line ancestor and open those modules as well.
            if (!object.ReferenceEquals(e.OriginalSource, sender))
            {
                return;
            }
            TreeViewItem trn = sender as TreeViewItem;
            jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO objModule = trn.Tag as jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO;
            if (objModule != null)
            {
                this.m_objEmrModuleTool.m_mthSetEmrMenuItemClick(objModule);
            }
        }


        //部分用户菜单点击绑定到该方法(Button)
        private void btnFirstPage_Click(Object sender, RoutedEventArgs e)
        {
            // The sender and Tag casts are both checked, so a click from anything other than a
            // module button does nothing.
            Button btn = sender as Button;
            if (btn != null)
            {
                jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO objModule = btn.Tag as jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO;
                if (objModule != null)
                {
                    this.m_objEmrModuleTool.m_mthSetEmrMenuItemClick(objModule);
                }
            }
        }


        //患者事件列表的选择事件
        private void ctlCaseList_evtSelectChanged(Object sender, EmrControl.PropertyNodeItem e)
        {
            // Only Case nodes open the editor; a null argument or any other node type is ignored.
            if (e != null && e.m_enmNodeType == EmrControl.enmNodeType.Case)
            {
                // 编辑器 (Emr.EditorTool.dll) 引用本部件，这里按名创建，同 WpfControlLib 取 clsEditorDomain 的做法
                dynamic frm = System.Reflection.Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "\\Emr.EditorTool.dll").CreateInstance("Emr.Editor.frmEditor", true);
                // The selected case's ContentID is what the editor opens.
                frm.m_mthShowCase(e.ContentID);
            }
        }

    }
}
