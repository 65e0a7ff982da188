/*
 * Holds two plain data shapes for the data-standards screen: BusinessVsDataVo is one row of the
 * right-hand grid, which cltDataStandards fills from clsBusinessVsDataVo records, and
 * cls_PropertyNodeItem is a tree node whose Children list lets m_mthBindTree nest business
 * activities under base cases.
 */
using System.Collections.Generic;

namespace Emr.EditorSet.Gui
{
    public class BusinessVsDataVo : clsModuelBase
    {
        public string m_strBusinessActivityCode { get; set; }
        public string m_strBusinessActivityName { get; set; }

        public string m_strBaseCaseCode { get; set; }
        public string m_strBaseCaseName { get; set; }

        public string m_strDataElementCode { get; set; }
        public string m_strDataElementName { get; set; }

        public string m_strDataElementIdentifier { get; set; }
        public string m_strDataSetCode { get; set; }
        public string m_strDataSetName { get; set; }
        public string m_strGroupCode { get; set; }
        public string m_strGroupName { get; set; }

        /// <summary>
        /// Set by m_mthLoadData(string) to 0 or 1, flipping each time the group code changes
        /// between consecutive rows, so adjacent groups can be told apart.
        /// </summary>
        public int m_intGroup
        {
            get;
            set;
        }
    }


    public class cls_PropertyNodeItem
    {
        public string NodeId { get; set; }

        public string DisplayName { get; set; }

        public int NodeType { get; set; }

        public int int_Level { get; set; }
        
        /// <summary>
        /// 子节点
        /// </summary>
        public IList<cls_PropertyNodeItem> Children { get; set; }

        public cls_PropertyNodeItem()
        {
            // Created as an ObservableCollection, so Children is non-null after construction and
            // additions raise collection-change notifications.
            Children = new System.Collections.ObjectModel.ObservableCollection<cls_PropertyNodeItem>();
        }
    }

}
