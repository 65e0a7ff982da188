using System;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 药品级权提示类型（系统参数 9105）:0--提示；1--禁止；2--允许
    /// </summary>
    public enum enmCfgParmMedGradeMsgType
    {
        /// <summary>提示</summary>
        Remind = 0,
        /// <summary>禁止</summary>
        Forbid = 1,
        /// <summary>允许</summary>
        Allow = 2
    }
}
