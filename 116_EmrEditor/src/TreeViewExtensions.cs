/*
 * Selects a bound data item in a WPF TreeView by finding its container, searching depth first.
 * Nodes are expanded level by level so that their child containers get generated. The match is
 * selected and scrolled into view. Nested subtrees that did not hold the match are collapsed
 * again, while top-level nodes are left expanded.
 */
using System.Windows.Controls;
namespace Emr.Editor
{
    public static class TreeViewExtensions
    {
        public static bool SelectItem(this TreeView treeView, object item)
        {
            TreeViewItem myTreeViewItem = (TreeViewItem)(treeView.ItemContainerGenerator.ContainerFromItem(item));
            if (myTreeViewItem != null)
            {
                myTreeViewItem.IsSelected = true;
                myTreeViewItem.BringIntoView();
                return true;
            }
            // If the item is not a direct child, each top-level container is searched in order,
            // and the first hit ends the search.
            for (int i = 0; i < treeView.Items.Count; i++)
            {
                if (SelectItem(item, treeView.ItemContainerGenerator.ContainerFromIndex(i) as TreeViewItem))
                    return true;
            }
            return false;
        }

        static bool SelectItem(object o, TreeViewItem parentItem)
        {
            // A container that has not been generated yet arrives as null and counts as not found.
            if (parentItem == null)
                return false;

            bool alreadyExpanded = parentItem.IsExpanded;
            if (!alreadyExpanded)
            {
                parentItem.IsExpanded = true;
                // UpdateLayout generates the child containers now; before that, ContainerFromItem
                // and ContainerFromIndex can return null.
                parentItem.UpdateLayout();
            }

            TreeViewItem myTreeViewItem = parentItem.ItemContainerGenerator.ContainerFromItem(o) as TreeViewItem;
            if (myTreeViewItem != null)
            {
                myTreeViewItem.IsSelected = true;
                myTreeViewItem.BringIntoView();
                return true;
            }
            bool subItemIsExpanded = false;
            for (int i = 0; i < parentItem.Items.Count; i++)
            {
                TreeViewItem subTreeViewItem = parentItem.ItemContainerGenerator.ContainerFromIndex(i) as TreeViewItem;
                bool aaa = SelectItem(o, subTreeViewItem);
                if (!aaa)
                {
                    // Collapses any child whose subtree lacked the item, even one that was
                    // expanded before the search.
                    if (subTreeViewItem != null)
                        subTreeViewItem.IsExpanded = false;
                }
                else subItemIsExpanded = true;
            }
            return subItemIsExpanded;
        } 
    }
}
