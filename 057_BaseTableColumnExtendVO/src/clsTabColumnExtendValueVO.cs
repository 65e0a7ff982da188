using System;
using jalmeDor.Base.ValueObject;

namespace Base.TableColumnExtend.VO
{
    /// <summary>
    /// 自定義欄位設定 值物件
    /// 存值
    /// </summary>
    [Serializable()]
    public class clsTabColumnExtendValueVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 原始碼(PRIMARY KEY)
        /// </summary>
        public string strId = string.Empty;

        /// <summary>
        /// 所屬Table
        /// </summary>
        public string strTable_belong = string.Empty;

        /// <summary>
        /// 欄位名稱
        /// </summary>
        public string strColumn_extend_name = string.Empty;

        /// <summary>
        /// 主索引值
        /// </summary>
        public string strTable_primarykey_value = string.Empty;

        /// <summary>
        /// 欄位內容
        /// </summary>
        public string strColumn_extend_value = string.Empty;

        /// <summary>
        /// 狀況
        /// </summary>
        public string strStatus = string.Empty;

        /// <summary>
        /// 建立人
        /// </summary>
        public string strCreatorid = string.Empty;

        /// <summary>
        /// 建立時間
        /// </summary>
        public DateTime dtCreatetime = DateTime.MinValue;

        /// <summary>
        /// 修改人
        /// </summary>
        public string strModifierid = string.Empty;

        /// <summary>
        /// 修改時間
        /// </summary>
        public DateTime dtModifytime = DateTime.MinValue;

        /// <summary>
        /// 院區
        /// </summary>
        public string strHjalririaid = string.Empty;
    }
}
