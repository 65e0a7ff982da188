using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 报表界面用到的集合扩展方法
    /// </summary>
    public static class clsRptExtensions
    {
        /// <summary>
        /// 数据行集合按顺序逐行枚举
        /// </summary>
        public static IEnumerable<DataRow> AsEnumerable(this DataRowCollection p_objRows)
        {
            foreach (DataRow objRow in p_objRows)
            {
                yield return objRow;
            }
        }

        /// <summary>
        /// 转为可通知集合(作为 WPF 列表的数据源)
        /// </summary>
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> p_objSource)
        {
            return new ObservableCollection<T>(p_objSource);
        }
    }
}
