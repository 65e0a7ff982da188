/*
 * Sorts ListView rows by one column's text when a header is clicked. clsListViewSorter picks a
 * comparison mode for the clicked column from its numeric and date column lists. It then builds a
 * ListViewItemComparer with the current direction, flips the direction and makes the list sort.
 * The comparer compares the two rows' subitem texts in that mode and negates the result for
 * descending order.
 */
using System;
using System.Windows.Forms;
using System.Collections;
namespace com.obsania.Utility
{
	/// <summary>
	/// 说明：自定义ListView排序器
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		private int col;
		private bool blnAsc;
		//升排序，降排序
		private enmComparerType m_enmType = enmComparerType.String;
		//比较器类型，以什么形式来比较

		public ListViewItemComparer()
		{
			// blnAsc keeps its default of false, so this comparer sorts column 0 as strings in
			// descending order.
			col = 0;
		}
		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="column">列号，表示对第？列进行排序</param>
		/// <param name="p_enmType">比较器类型，以什么形式来比较</param>
		/// <param name="p_blnAsc">升排序，降排序</param>
		public ListViewItemComparer(int column,enmComparerType p_enmType,bool p_blnAsc)
		{
			col = column;
			//升排序，降排序
			blnAsc = p_blnAsc;
			//比较器类型，以什么形式来比较
			m_enmType = p_enmType;
		}
		/// <summary>
		/// 实现排序的接口
		/// </summary>
		/// <param name="x">参数x</param>
		/// <param name="y">参数y</param>
		/// <returns></returns>
		public int Compare(Object x, Object y)
		{
			int CompareResult = 0;

			string ColName = ((ListViewItem)x).ListView.Columns[col].ToString();
			string sText1 = ((ListViewItem)x).SubItems[col].Text;
			string sText2 = ((ListViewItem)y).SubItems[col].Text;
			switch(m_enmType)
			{
				case enmComparerType.Numeric:
					//若为数字型，先转换为双精度型后再作比较

					try
					{
						// If either text fails to parse, the pair falls back to string comparison.
						// For example, "10" vs "9" is positive as numbers but negative as strings,
						// so a column mixing numbers and text compares some pairs numerically and
						// others as text.
						CompareResult = double.Parse(sText1).CompareTo(double.Parse(sText2));
					}
					catch
					{
						CompareResult = String.Compare(sText1,sText2);
					}
					break;
				case enmComparerType.DateTime:
					//若为日期型，先转换为日期型后再作比较
				
					try
					{
						CompareResult = System.DateTime.Compare(System.DateTime.Parse(sText1), System.DateTime.Parse(sText2));
					}
					catch
					{
						CompareResult = String.Compare(sText1,sText2);
					}
					break;
				case enmComparerType.String:
					CompareResult = String.Compare(sText1,sText2);
					break;
			}

			// Negation flips only the sign, so equal rows stay at 0.
			if(!blnAsc)
			{
				//按照blnAsc来决定是升排还是降排
				CompareResult = -CompareResult;
			}
			return CompareResult;
		}
	}


	/// <summary>
	/// 说明：自定义ListView排序器
	/// </summary>
	public class clsListViewSorter
	{
		private ListView m_lsvList;
		//需要排序的ListView
		private bool m_blnASC;
		//升排序，降排序
		private int[] m_intNumColumnArr = null;
		//数字列号数组
		private int[] m_intDateColumnArr = null;
		//日期型列号数组


		/// <summary>
		/// 构造函数，对指定的Listview增加指定数字列和指定日期列
		/// </summary>
		/// <param name="p_lsvList">对指定的Listview</param>
		/// <param name="p_intNumColumnArr">增加指定数字列</param>
		/// <param name="p_intDateColumnArr">指定日期列</param>
		public clsListViewSorter(ListView p_lsvList,int[] p_intNumColumnArr,int[] p_intDateColumnArr)
		{
			
			//初始化设定参数
			m_lsvList = p_lsvList;
			m_intDateColumnArr = p_intDateColumnArr;
			m_intNumColumnArr = p_intNumColumnArr;
			if(m_lsvList != null)
			{

				//在相应的ListView上注册ColumnClick事件
				m_lsvList.ColumnClick += new ColumnClickEventHandler(m_lsvList_ColumnClick);
			}
		}

		private void m_lsvList_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			ListViewItemComparer lviClick = null;
			//默认排序规则，利用ListViewItemComparer类的构造函数ListViewItemComparer(int column,enmComparerType p_enmType,bool p_blnAsc)
			bool blnIsFind = false;
			//是否已找到项了
			if(m_intNumColumnArr != null)
			{
				// The numeric list is checked first, so a column listed in both arrays sorts
				// numerically.
				foreach(int intCol in m_intNumColumnArr)
				{
					//如果指定的列为数字列，则第二个参数为enmComparerType.Numeric
					if(intCol == e.Column)
					{
						lviClick = new ListViewItemComparer(e.Column,enmComparerType.Numeric,m_blnASC);
						blnIsFind = true;
						break;
					}
				}
			}
			//如果指定的列不为数字列，则继续判断
			if(!blnIsFind)
			{
				//判断是否为日期型列
				if(m_intDateColumnArr != null)
				{
					foreach(int intCol in m_intDateColumnArr)
					{
						//如果指定的列为日期型列，则第二个参数为enmComparerType.DateTime
						if(intCol == e.Column)
						{
							lviClick = new ListViewItemComparer(e.Column,enmComparerType.DateTime,m_blnASC);
							blnIsFind = true;
							break;
						}
					}
				}
			}
			//如果指定的列不为数字列或者不为日期型列，则利用默认的比较进行排序
			//第二个参数为enmComparerType.String
			if(!blnIsFind)
			{
				lviClick = new ListViewItemComparer(e.Column,enmComparerType.String,m_blnASC);
				blnIsFind = true;
			}
			// Toggled after the comparer has taken the current value, so the next click sorts the
			// other way.
			m_blnASC = !m_blnASC;
			//变换排序列
			ListView lstView = (ListView)sender;
			lstView.ListViewItemSorter = lviClick;
			//改变排序方式
			lstView.Sort();
			
		}
	}
}
