/*
 * A single exam item's result, with reference bounds, flags and display order, plus an imaging
 * result's item, part, modus and type.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    #region 体检项目结果实体[clsPEItemResult_VO]
    /// <summary>
    /// 体检项目结果实体
    /// </summary>
    [Serializable]
    public class clsPEItemResult_VO : clsJALMEDOR_BaseVO
    {
        public string RecordID = ""; //唯一
        public string DeptID = "";
        public string GroupCode = "";//项目类型
        public string ItemID = "";
        public string Result = "";
        /// <summary>
        /// RefLower and RefUpper are strings starting empty. A numeric check against Result must
        /// parse them, and decimal.Parse("") throws, so a blank bound needs separate handling.
        /// </summary>
        public string RefLower = "";
        public string RefUpper = "";
        public string Hint = "";
        public string ReceiveFlag = "";
        public string AbnormalFlag = "";
        public string ResultDoctID = "";
        public string ResultDate = "";
        public string RefRelult = "";
        /// <summary>
        /// The only int here; every other field starts as an empty string.
        /// </summary>
        public int Disporder = 0;
    }
    #endregion

    #region 体检影像结果实体[clsPEImageResult_VO]
    /// <summary>
    /// 体检影像结果实体
    /// </summary>
    [Serializable]
    public class clsPEImageResult_VO : clsJALMEDOR_BaseVO
    { 
        public string ItemCode = "";
        public string Part = "";
        public string Modus = "";
        public string Type = "";
    }
    #endregion
}
