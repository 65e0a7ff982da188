/*
 * Orders tree items by their iTreeStruct OrderNo, accepting either a TreeNode whose Tag holds the
 * iTreeStruct or the iTreeStruct itself, and hands out one shared instance through Sorter.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;
using System.Collections;

namespace jalmeDor.Base.Dict.Gui
{
    /// <summary>
    /// 功能描述：按顺序排序
    /// </summary>

    public class clsCompareTreeNode : IComparer
    {
        private static clsCompareTreeNode m_objCompare;

        public int Compare(object x, object y)
        {
            iTreeStruct xNode = null;
            if (x is TreeNode)
                xNode = (x as TreeNode).Tag as iTreeStruct;
            else
                xNode = x as iTreeStruct;
            iTreeStruct yNode = null;
            if (y is TreeNode)
                yNode = (y as TreeNode).Tag as iTreeStruct;
            else
                yNode = y as iTreeStruct;

            // An item with no iTreeStruct makes Compare return -1 when it is x and 1 when it is y;
            // x is checked first, so two such items also give -1.
            if (xNode == null)
                return -1;
            if (yNode == null)
                return 1;

            if (xNode.OrderNo > yNode.OrderNo)
                return 1;
            else if (xNode.OrderNo == yNode.OrderNo)
                return 0;
            else return -1;
        }

        public static clsCompareTreeNode Sorter
        {
            get
            {
                if (m_objCompare == null)
                    m_objCompare = new clsCompareTreeNode();
                return m_objCompare;
            }
        }
    }

}
