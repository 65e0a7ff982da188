using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EmrControl
{
    /// <summary>
    /// 文书(病历模板)目录树: 病历浏览、床位视图、选择病历模板、权限设置使用。
    /// 目录的加载、权限和完成状态由 uctrlCaseList1 完成; 本控件把它的节点以 EmrControl.PropertyNodeItem 交给调用方,
    /// 并加上双击选择 (DobuleClikNodeChanged)、全部展开和按名称过滤。
    /// </summary>
    public class uctrlCaseList : UserControl
    {
        public delegate void SelectedEventHandler(object sender, PropertyNodeItem e);

        /// <summary>
        /// 选中的节点改变后
        /// </summary>
        public event SelectedEventHandler evtSelectChanged;
        /// <summary>
        /// 双击节点
        /// </summary>
        public event SelectedEventHandler DobuleClikNodeChanged;

        private uctrlCaseList1 m_ctlCaseList;
        /// <summary>
        /// 过滤前的目录 (m_mthFilterTemplate 从它过滤)
        /// </summary>
        private IEnumerable<uctrlCaseList1.PropertyNodeItem> m_lstAllNodes;

        public uctrlCaseList()
        {
            m_ctlCaseList = new uctrlCaseList1();
            m_ctlCaseList.btnClose.Visibility = Visibility.Collapsed;
            m_ctlCaseList.evtSelectChanged += (s, e) =>
            {
                if (evtSelectChanged != null)
                    evtSelectChanged(this, m_objToNodeItem(e));
            };
            m_ctlCaseList.trvwCaseList.MouseDoubleClick += m_trvwCaseList_MouseDoubleClick;
            this.Content = m_ctlCaseList;
        }

        /// <summary>
        /// 获取或设置 显示所有文书
        /// </summary>
        public bool m_blnLoadAllCase
        {
            get { return m_ctlCaseList.m_blnLoadAllCase; }
            set { m_ctlCaseList.m_blnLoadAllCase = value; }
        }

        /// <summary>
        /// 调用方传入的选择模式标志 (m_mthLoadCaseListEdit 第三个参数); 目录内容与它无关
        /// </summary>
        public bool m_blnSelectMode { get; set; }

        /// <summary>
        /// 当前选中的文书模板Id
        /// </summary>
        public string m_strCaseTemplateId
        {
            get { return m_ctlCaseList.m_strCaseTemplateId; }
        }

        /// <summary>
        /// 当前选中的节点
        /// </summary>
        public PropertyNodeItem CurNodeItem
        {
            get { return m_objToNodeItem(m_ctlCaseList.CurNodeItem); }
        }

        /// <summary>
        /// 加载文书列表(主界面)
        /// </summary>
        public void m_mthLoadCaseList(bool p_blnShowCaseRecordNode = false)
        {
            m_ctlCaseList.m_mthLoadCaseList(p_blnShowCaseRecordNode);
            m_lstAllNodes = m_ctlCaseList.trvwCaseList.ItemsSource as IEnumerable<uctrlCaseList1.PropertyNodeItem>;
        }

        /// <summary>
        /// 加载科室的文书列表(编辑界面)
        /// </summary>
        public void m_mthLoadCaseListEdit(bool p_blnShowCaseRecordNode, string p_strDeptId, bool p_blnSelectMode)
        {
            m_blnSelectMode = p_blnSelectMode;
            m_ctlCaseList.m_mthLoadCaseListEdit(p_blnShowCaseRecordNode, p_strDeptId);
            m_lstAllNodes = m_ctlCaseList.trvwCaseList.ItemsSource as IEnumerable<uctrlCaseList1.PropertyNodeItem>;
        }

        /// <summary>
        /// 是否显示树的右键菜单
        /// </summary>
        public void m_mthSetTreeViewContextMenuVisible(bool p_blnVisible)
        {
            m_ctlCaseList.m_mthSetTreeViewContextMenuVisible(p_blnVisible);
        }

        /// <summary>
        /// 加载病人文书完成状态
        /// </summary>
        public void m_mthLoadCaseFinishState(string p_strRegisterId)
        {
            m_ctlCaseList.m_mthLoadCaseFinishState(p_strRegisterId);
        }

        /// <summary>
        /// 展开全部节点
        /// </summary>
        public void isExpandAll()
        {
            IEnumerable<uctrlCaseList1.PropertyNodeItem> lstNodes = m_ctlCaseList.trvwCaseList.ItemsSource as IEnumerable<uctrlCaseList1.PropertyNodeItem>;
            if (lstNodes == null)
                return;
            foreach (uctrlCaseList1.PropertyNodeItem objNode in lstNodes)
                m_mthExpand(objNode);
            m_ctlCaseList.trvwCaseList.Items.Refresh();
        }

        private void m_mthExpand(uctrlCaseList1.PropertyNodeItem p_objNode)
        {
            p_objNode.IsExpanded = true;
            foreach (uctrlCaseList1.PropertyNodeItem objChild in p_objNode.Children)
                m_mthExpand(objChild);
        }

        /// <summary>
        /// 按名称过滤文书模板: 只留名称含关键字的模板及其所在目录; 关键字为空时显示全部
        /// </summary>
        public void m_mthFilterTemplate(string p_strKey)
        {
            if (m_lstAllNodes == null)
                return;
            if (string.IsNullOrEmpty(p_strKey))
            {
                m_ctlCaseList.trvwCaseList.ItemsSource = m_lstAllNodes;
                return;
            }
            System.Collections.ObjectModel.ObservableCollection<uctrlCaseList1.PropertyNodeItem> lstResult = new System.Collections.ObjectModel.ObservableCollection<uctrlCaseList1.PropertyNodeItem>();
            foreach (uctrlCaseList1.PropertyNodeItem objNode in m_lstAllNodes)
            {
                uctrlCaseList1.PropertyNodeItem objFiltered = m_objFilter(objNode, p_strKey);
                if (objFiltered != null)
                    lstResult.Add(objFiltered);
            }
            m_ctlCaseList.trvwCaseList.ItemsSource = lstResult;
        }

        private uctrlCaseList1.PropertyNodeItem m_objFilter(uctrlCaseList1.PropertyNodeItem p_objNode, string p_strKey)
        {
            if (p_objNode.m_enmNodeType == uctrlCaseList1.enmNodeType.CaseTemplate)
                return (p_objNode.DisplayName ?? string.Empty).Contains(p_strKey) ? p_objNode : null;
            uctrlCaseList1.PropertyNodeItem objCopy = new uctrlCaseList1.PropertyNodeItem
            {
                Icon = p_objNode.Icon,
                DisplayName = p_objNode.DisplayName,
                NodeName = p_objNode.NodeName,
                FinishStatus = p_objNode.FinishStatus,
                ContentID = p_objNode.ContentID,
                ParentContentID = p_objNode.ParentContentID,
                NodeType = p_objNode.NodeType,
                m_enmNodeType = p_objNode.m_enmNodeType,
                IsExpanded = true,
                m_blnIsMultiple = p_objNode.m_blnIsMultiple,
                m_blnIsMust = p_objNode.m_blnIsMust,
                m_blnIsNewPage = p_objNode.m_blnIsNewPage,
                p_objCaseTemplate = p_objNode.p_objCaseTemplate
            };
            foreach (uctrlCaseList1.PropertyNodeItem objChild in p_objNode.Children)
            {
                uctrlCaseList1.PropertyNodeItem objFiltered = m_objFilter(objChild, p_strKey);
                if (objFiltered != null)
                    objCopy.Children.Add(objFiltered);
            }
            return objCopy.Children.Count > 0 ? objCopy : null;
        }

        private void m_trvwCaseList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            PropertyNodeItem objNode = this.CurNodeItem;
            if (objNode != null && DobuleClikNodeChanged != null)
                DobuleClikNodeChanged(this, objNode);
        }

        /// <summary>
        /// 目录树节点转为 EmrControl.PropertyNodeItem (不含子节点)
        /// </summary>
        private PropertyNodeItem m_objToNodeItem(uctrlCaseList1.PropertyNodeItem p_objNode)
        {
            if (p_objNode == null)
                return null;
            return new PropertyNodeItem
            {
                Icon = p_objNode.Icon,
                DisplayName = p_objNode.DisplayName,
                NodeName = p_objNode.NodeName,
                FinishStatus = p_objNode.FinishStatus,
                ContentID = p_objNode.ContentID,
                ParentContentID = p_objNode.ParentContentID,
                NodeType = p_objNode.NodeType,
                m_enmNodeType = (enmNodeType)(int)p_objNode.m_enmNodeType,
                IsExpanded = p_objNode.IsExpanded,
                m_blnIsMultiple = p_objNode.m_blnIsMultiple,
                m_blnIsMust = p_objNode.m_blnIsMust,
                m_blnIsNewPage = p_objNode.m_blnIsNewPage,
                p_objCaseTemplate = p_objNode.p_objCaseTemplate
            };
        }
    }
}
