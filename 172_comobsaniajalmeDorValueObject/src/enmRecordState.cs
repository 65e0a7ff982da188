/*
 * Record edit state: Original is 0 and the default, Modify is 1, New is 2.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    #region 自定义数据类型
    /// <summary>
    /// 状态变量
    /// </summary>
    [Serializable]
    public enum enmRecordState
    {
        New = 2,
        Modify = 1,
        Original = 0,
    }
    #endregion


}
