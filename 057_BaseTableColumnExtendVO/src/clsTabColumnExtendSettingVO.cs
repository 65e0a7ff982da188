using System;
using jalmeDor.Base.ValueObject;

namespace Base.TableColumnExtend.VO
{
    /// <summary>
    /// 自定義欄位設定 值物件
    /// 顯示格式
    /// </summary>
    [Serializable()]
    public class clsTabColumnExtendSettingVO :clsJALMEDOR_BaseVO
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
        /// 欄位標題
        /// </summary>
        public string strColumn_extend_title = string.Empty;

        /// <summary>
        /// 欄位說明
        /// </summary>
        public string strColumn_extend_explain = string.Empty;

        /// <summary>
        /// 控制項類型
        /// </summary>
        public string strControl_type = string.Empty;

        /// <summary>
        /// 顯示寬度
        /// </summary>
        public int intControl_width;

        /// <summary>
        /// 顯示高度
        /// </summary>
        public int intControl_height;

        /// <summary>
        /// 顯示x座標
        /// </summary>
        public int intControl_location_x;

        /// <summary>
        /// 顯示y座標
        /// </summary>
        public int intControl_location_y;

        /// <summary>
        /// 控制項顯示條件
        /// </summary>
        public string strControl_option = string.Empty;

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
