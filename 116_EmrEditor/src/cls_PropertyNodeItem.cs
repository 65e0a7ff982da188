/*
 * A tree-node model for property items. Each node carries display text, icons, a type, a level, a
 * node ID, case objects and a list of child nodes of the same type.
 */
using Emr.EditorToolValueObject;
using EmrControl;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Emr.Editor
{
    /// <summary>
    /// 属性
    /// </summary>
    public class cls_PropertyNodeItem
    {
        public cls_PropertyNodeItem()
        {
            // Children starts as an empty ObservableCollection, so code can add child nodes
            // without a null check and bound views are notified of changes. Because the setter is
            // public, a caller can replace it with another IList, including null.
            this.Children = new ObservableCollection<cls_PropertyNodeItem>();
        }
        public string Icon
        {
            get;
            set;
        }
        public string EditIcon
        {
            get;
            set;
        }

        public string DisplayName
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string FormName
        {
            get;
            set;
        }

        public string NodeType
        {
            get;
            set;
        }

        public int int_Level
        {
            get;
            set;
        }

        public string f_nodename
        {
            get;
            set;
        }

        public clsEmrCaseVO emrCase { get; set; }

        public clsEmrCaseNodeVO emrMainConnetCase { get; set; }

        /// <summary>
        /// Declared as IList but filled with an ObservableCollection by the constructor. Change
        /// notification only holds while that original collection is kept.
        /// </summary>
        public IList<cls_PropertyNodeItem> Children
        {
            get;
            set;

        }

        public string NodeId
        {
            get;
            set;
        }
        public enmNodeType m_enmNodeType { get; set; }
    }
}
