using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 检验项目VO
    /// </summary>
    [Serializable()]
    public class clsCheckItemAndDeviceItem_VO : clsCheckItem_VO
    {
        /// <summary>
        /// 仪器对应检验项目的ID
        /// </summary>
        public string m_strDeviceCheckItemID = null;

        /// <summary>
        /// 仪器对应明检验项目的Name
        /// </summary>
        public string m_strDeviceCheckItemName = null;

        /// <summary>
        /// 是否有图形结果
        /// </summary>
        public int m_intHasGraphResult =-1;
    }
}
