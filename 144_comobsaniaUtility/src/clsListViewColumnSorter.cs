/*
 * Orders ListView rows by the text of one sub-item column, for use as a list's item sorter.
 * Compare casts both objects to ListViewItem and compares the cells in SortColumn, either
 * case-insensitively as text or, when IsNumber is set, as doubles parsed by RightNumber. Order
 * then keeps, flips or discards that result. The caller sets SortColumn, Order and IsNumber before
 * sorting.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace com.obsania.Utility
{
   public  class clsListViewColumnSorter:IComparer
    {
        /// <summary>
        /// 列表控件排序实现类
        /// 需要添加引用using System.Collections;
        /// </summary>

        private int ColumnToSort;           //排序所根据的列 
        private SortOrder OrderOfSort;       //排序方式 

        private CaseInsensitiveComparer ObjectCompare;
        /// <summary>
        /// Off by default, so cells compare as text and "10" sorts before "9".
        /// </summary>
        private bool isNumber = false;
        /// <summary>
        /// RightNumber tests this pattern one character at a time. In practice only a single digit
        /// matches, so a dot or a letter ends the scan.
        /// </summary>
        private string RegexText = @"^(-?\d+)(\.\d+)?$";//正数和负数的正则表达式

        public clsListViewColumnSorter()
        {
            ColumnToSort = 0;  //初始化排序列

            // With None, every pair compares equal, so sorting imposes no order until Order is
            // set.
            OrderOfSort = SortOrder.None;  //初始化为不排序

            ObjectCompare = new CaseInsensitiveComparer();
        }

        public int Compare(object x, object y)
        {
            int compareResult = 0;
            
            ListViewItem listviewX, listviewY;

            // Anything other than a ListViewItem throws here. An item with fewer sub-items than
            // SortColumn + 1 throws on the indexer below.
            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;

            if (isNumber)
            {
                double xvalue = RightNumber(listviewX.SubItems[ColumnToSort].Text);
                double yvalue = RightNumber(listviewY.SubItems[ColumnToSort].Text);
                // Both values are boxed doubles, which the comparer orders numerically.
                compareResult = ObjectCompare.Compare(xvalue, yvalue);
            }
            else
            {
                compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
            }

            if (OrderOfSort == SortOrder.Ascending) //如果是要求正排

            {

                return compareResult;  //正序返回结果   
            }

            else if (OrderOfSort == SortOrder.Descending) //如果是要求倒序

            {

                return (-compareResult);  //倒序返回结果   

            }

            else

            {

                return 0;  //相等啦）

            }
        }

        /// <summary>
        /// 设置或获取点击的列
        /// </summary>
        public int SortColumn

        {

            set

            {

                ColumnToSort = value;

            }

            get

            {

                return ColumnToSort;

            }

        }

        /// <summary>
        /// 设置或获取升（降）序
        /// </summary>
        public SortOrder Order

        {

            set

            {

                OrderOfSort = value;

            }

            get

            {

                return OrderOfSort;

            }

        }
        private double RightNumber(string SortText)
        {
            double MinValue = double.MinValue;
            // Empty cells map to double.MinValue, so they sort first in ascending order.
            if (string.IsNullOrEmpty(SortText)) return MinValue;
            try
            {
                return Convert.ToDouble(SortText);
            }
            catch
            {
                //加减
                string symbol = string.Empty;
                //非加减数值
                string strnumber = string.Empty;
                // One-character text that failed conversion, such as "x", leaves strnumber empty
                // and so yields MinValue.
                if (SortText.Length > 1)
                {
                    //如果首位存在加减符号
                    if (SortText[0] == '+' || SortText[0] == '-')
                    {
                        symbol = SortText[0].ToString();
                        strnumber = SortText.Substring(1, SortText.Length - 1);
                    }
                    else
                    {
                        strnumber = SortText.ToString();
                    }
                }
                // Stays -1 when every character is a digit.
                int Result = -1;
                //遍历字符串至首位非数字字符处停止，得出由数字组成的真正数值
                for (int i = 0; i < strnumber.Length; i++)
                {
                    if (!Regex.IsMatch(strnumber[i].ToString(), RegexText))
                    {
                        Result = i;
                        break;
                    }
                }
                if (Result >= 0)
                {
                    // Keeps only the leading digits. "-3abc" gives symbol "-" and "3", so -3;
                    // "12.5kg" stops at the dot and gives 12; "abc" gives an empty string and
                    // MinValue.
                    strnumber = strnumber.Substring(0, Result);
                }
                if (string.IsNullOrEmpty(strnumber)) return MinValue;
                strnumber = symbol + strnumber;
                return Convert.ToDouble(strnumber);
            }
        }

        public bool IsNumber
        {
            get{ return isNumber; }
            set { isNumber = value; }
        
        }

    }
}
