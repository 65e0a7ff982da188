/*
 * Event argument that carries one non-null value of type TData, read through Data; ToString
 * forwards to that value.
 */
using System;
using System.Windows.Forms;
namespace jalmeDor.Emr.ModuleConfig.Gui
{
    public class DataEventArgs<TData> : EventArgs
    {
        private TData data;
        /// <summary>
        /// Data
        /// </summary>
        /// <param name="data"></param>
        public DataEventArgs(TData data)
        {
            // Never true for a value-type TData; rejecting null here lets ToString call the value
            // without a check.
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            this.data = data;
        }
        /// <summary>
        /// 数据
        /// </summary>
        public TData Data
        {
            get { return this.data; }
        }
        /// <summary>
        /// 字符串输出
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.data.ToString();
        }
    }
}
