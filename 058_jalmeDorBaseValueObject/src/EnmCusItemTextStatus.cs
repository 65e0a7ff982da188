using System;

namespace jalmeDor.Base.ValueObject
{
	/// <summary>
	/// 定制项目文本状态
	/// </summary>
    [Serializable]
    public enum EnmCusItemTextStatus
    {
        /// <summary>
        /// 无数据
        /// </summary>
        NONE = 1,

        /// <summary>
        /// 新数据
        /// </summary>
        NEW = 2,

        /// <summary>
        /// 数据已编辑 修改
        /// </summary>
        MODIFY = 3,

        /// <summary>
        /// 数据需要删除
        /// </summary>
        DELETE = 4
    }
}
