using System.Data;
using Sybase.DataWindow;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 数据窗(DataWindow)与DataTable之间的扩展方法：
    /// RetrieveExt 把DataTable的数据检索到数据窗，ModifyExt 修改数据窗的属性(如 "t_title.text='...'")。
    /// </summary>
    public static class clsDataTableExtensions
    {
        /// <summary>
        /// 把DataTable的数据检索到数据窗控件，返回行数
        /// </summary>
        public static int RetrieveExt(this DataTable p_dtbSource, DataWindowControl p_dwcTarget)
        {
            return p_dwcTarget.Retrieve(p_dtbSource);
        }

        /// <summary>
        /// 把DataTable的数据检索到数据窗控件，返回行数
        /// </summary>
        public static int RetrieveExt(this DataWindowControl p_dwcTarget, DataTable p_dtbSource)
        {
            return p_dwcTarget.Retrieve(p_dtbSource);
        }

        /// <summary>
        /// 把DataTable的数据检索到DataStore(或DataWindowChild)，返回行数
        /// </summary>
        public static int RetrieveExt(this DataStore p_dsTarget, DataTable p_dtbSource)
        {
            return p_dsTarget.Retrieve(p_dtbSource);
        }

        /// <summary>
        /// 修改数据窗控件的属性，返回Modify的结果(空串表示成功)
        /// </summary>
        public static string ModifyExt(this DataWindowControl p_dwcTarget, string p_strModify)
        {
            return p_dwcTarget.Modify(p_strModify);
        }

        /// <summary>
        /// 修改DataStore(或DataWindowChild)的属性，返回Modify的结果(空串表示成功)
        /// </summary>
        public static string ModifyExt(this DataStore p_dsTarget, string p_strModify)
        {
            return p_dsTarget.Modify(p_strModify);
        }
    }
}
