/*
 * Holds one node of a tree shown in a bindable view: display and file names, finish status,
 * content and parent IDs, node type, flags and a case template, plus a collection of child nodes.
 * Only DisplayName, NodeName and FinishStatus raise PropertyChanged when set, so those are the
 * only properties a bound view sees change. The constructor always creates an empty Children
 * collection. m_objCopy builds a new node with the same values and, when asked, copies the child
 * subtree recursively.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Emr.EditorToolValueObject;

namespace EmrControl
{
    public class PropertyNodeItem : INotifyPropertyChanged
    {
        /// <summary>
        /// 节点图标，使用string类型，默认图标为Null，如果图标有内容则为图标编染（1：绿色√、2：红色?、3：红色!、4：粉红色×
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// 节点显示内容（可以修改的节点名称，用户可以点击后修改它的显示文本）
        /// </summary>
        private string strDisplayName = string.Empty;

        public string DisplayName
        {
            get
            {
                return this.strDisplayName;
            }
            set
            {
                this.strDisplayName = value;
                // The string must match the property name exactly, or a binding on DisplayName
                // will not refresh when the value changes.
                OnPropertyChanged("DisplayName");
            }
        }

        /// <summary>
        /// 文件节点的名称，使用文件名称。如果用户进行了修改则保存到DisplayName,NodeName值不改变
        /// </summary>
        private string strNodeName = string.Empty;

        public string NodeName
        {
            get
            {
                return this.strNodeName;
            }
            set
            {
                this.strNodeName = value;
                // Only this property changes, not DisplayName, so a user's edit to DisplayName is
                // kept when NodeName is set.
                OnPropertyChanged("NodeName");
            }
        }

        private string strFinishStatus;    // 记录结束的时间由程序自动插入，如果为空则表示没有结束

        /// <summary>
        /// 记录的结束状态，如果有内容表示结束，没有内容表示没结束
        /// </summary>
        public string FinishStatus
        {
            get { return this.strFinishStatus; }
            set
            {
                // Setting any value raises the event, including null or empty, which marks the
                // record as not finished.
                this.strFinishStatus = value;
                OnPropertyChanged("FinishStatus");
            }
        }

        /// <summary>
        /// 节点的内容ID
        /// </summary>
        public string ContentID { get; set; }

        /// <summary>
        /// 如果是子节点记录父节点的ID，如果不是子节点中间用*号分开
        /// </summary>
        public string ParentContentID { get; set; }

        /// <summary>
        /// Node,File,Business,Project
        /// </summary>
        public string NodeType { get; set; }

        /// <summary>
        /// 内容节点类型
        /// </summary>
        public enmNodeType m_enmNodeType { get; set; }

        /// <summary>
        /// 节点是否展开显示
        /// </summary>
        public bool IsExpanded { get; set; }

        /// <summary>
        /// 子节点集合
        /// </summary>
        public ObservableCollection<PropertyNodeItem> Children { get; set; }

        /// <summary>
        /// 是否需要多次出现
        /// </summary>
        public bool m_blnIsMultiple
        {
            get;
            set;
        }

        /// <summary>
        /// 是否强制项目，强控项目时新建病历必须具有该模板
        /// </summary>
        public bool m_blnIsMust { get; set; }

        /// <summary>
        /// 业务活动代码（用于进行病历结构的个性化处理，如终止工作台的强制节点）
        /// </summary>
        public string m_strBusinessActivityCode { get; set; }

        /// <summary>
        /// 是否新建
        /// </summary>
        public bool m_blnIsNewPage { get; set; }

        /// <summary>
        /// 记录的病历模板VO
        /// </summary>
        public clsCaseTemplateVO p_objCaseTemplate { get; set; }


        public PropertyNodeItem()
        {
            // Because the list exists from construction, callers and m_objCopy can add children
            // without a null check.
            Children = new ObservableCollection<PropertyNodeItem>();
        }

        public override string ToString()
        {
            // Item controls that show a node without a template display its ContentID, not its
            // DisplayName.
            return ContentID;
        }

        #region 属性变化处理
        public event PropertyChangedEventHandler PropertyChanged;

        protected  void OnPropertyChanged(string propertyName)
        {
            // The event is raised only when at least one handler is attached; with none, setting a
            // property just stores the value.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// 本身对象的值拷贝
        /// </summary>
        /// <returns></returns>
        public PropertyNodeItem m_objCopy(bool p_bnlIsCopyChildRen=false)
        {
            PropertyNodeItem objResult = new PropertyNodeItem();
            objResult.Icon = this.Icon;
            // The field and then the property get the same value, so the result is the same. The
            // property set raises PropertyChanged on the new node, but nothing can be subscribed
            // to it yet.
            objResult.strDisplayName = this.strDisplayName;
            objResult.DisplayName = this.DisplayName;
            objResult.strNodeName = this.strNodeName;
            objResult.NodeName = this.NodeName;
            objResult.strFinishStatus = this.strFinishStatus;
            objResult.FinishStatus = this.FinishStatus;
            objResult.ContentID = this.ContentID;
            objResult.ParentContentID = this.ParentContentID;
            objResult.NodeType = this.NodeType;
            objResult.m_enmNodeType = this.m_enmNodeType;
            objResult.IsExpanded = this.IsExpanded;
            objResult.m_blnIsMultiple = this.m_blnIsMultiple;
            objResult.m_blnIsMust = this.m_blnIsMust;
            objResult.m_strBusinessActivityCode = this.m_strBusinessActivityCode;
            objResult.m_blnIsNewPage = this.m_blnIsNewPage;
            // The template object is assigned as it is, not copied through m_objCopy.
            objResult.p_objCaseTemplate = this.p_objCaseTemplate;

            // When false, the copy keeps the empty Children list from its constructor, so it does
            // not share the source's children. When true, a root with two children that each have
            // one child gives five new nodes.
            if (p_bnlIsCopyChildRen)
            {
                foreach (PropertyNodeItem objChild in this.Children)
                {
                    // Passing the flag on copies each level of the subtree, not only the direct
                    // children.
                    objResult.Children.Add(objChild.m_objCopy(p_bnlIsCopyChildRen));
                }
            }
            return objResult;
        }
    }

}
