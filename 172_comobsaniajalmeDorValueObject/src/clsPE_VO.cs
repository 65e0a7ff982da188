/*
 * An exam registration, its service categories and its combined items, tied together by RegNo.
 * Dates and most flags are held as strings.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    #region 体检登记实体[clsPERegister_VO]
    /// <summary>
    /// 体检登记实体
    /// </summary>
    [Serializable]
    public class clsPERegister_VO : clsJALMEDOR_BaseVO
    {        
        public string RegNo = "";
        public string PatientID = "";
        public string Age = "";
        public string RegOper = "";
        public string EntName = "";
        public string WtName = "";
        public string JobIllHis = "";
        public string OldIllHis = "";
        public string FamIllHis = "";
        public string HivesFlag = "";
        public string RegType = "";
        public string RegStatus = "";
        public string ChargeFlag = "";
        public string PatientName = "";
        public string PatientSex = "";
        public string PatientCardID = "";
        /// <summary>
        /// Starts at 1, while the flag ints in clsPERegGroup_VO start at 0.
        /// </summary>
        public int RegTimes = 1;
        public string Marry = "";
        public string IDCard = "";
        public string Homepc = "";
        public string HomeAddr = "";
        public string HomePhone = "";
        public string OutpatFlag = "";
        public string Entcode = "";
        public string EntGroupcode = "";
        public string BegchkDate = "";
        public string EndchkDate = "";
        /// <summary>
        /// Uses string.Empty, which is the same value as the "" used by the other fields.
        /// </summary>
        public string strRegDate = string.Empty;
    }
    #endregion
    #region 体检登记服务类别实体[clsPERegSer_VO]
    /// <summary>
    /// 体检登记服务类别实体
    /// </summary>
    [Serializable]
    public class clsPERegSer_VO : clsJALMEDOR_BaseVO
    {        
        /// <summary>
        /// Matches clsPERegister_VO.RegNo.
        /// </summary>
        public string RegNo = "";
        public string Sercode = "";
        public string Classcode = "";
    }
    #endregion
    #region 体检登记组合项目实体[clsPERegGroup_VO]
    /// <summary>
    /// 体检登记组合项目实体
    /// </summary>
    [Serializable]
    public class clsPERegGroup_VO : clsJALMEDOR_BaseVO
    {
        public string RegNo = "";
        public string Itemcode = "";
        public string Note = "";
        public int intType = 2;//1为检验合并 2为检查合并
        /// <summary>
        /// Starts at 0, as does intChargeFlag.
        /// </summary>
        public int intStatus = 0;
        public int intChargeFlag = 0;
        public string strModifyTime = "";
    }
    #endregion
}
