using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsRecipeDetailVO 门诊收药调剂查询统计处方具体信息VO
    /// </summary>
    [Serializable]
    public class clsRecipeDetailVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 发药日期
        /// </summary>
        public string senddate_dat;
        /// <summary>
        /// 处方日期
        /// </summary>
        public string treatdate_dat;
        /// <summary>
        /// 门诊处方ID
        /// </summary>
        public string outpatrecipeid_chr;
        /// <summary>
        /// 诊断医生
        /// </summary>
        public string diagdrname;
        /// <summary>
        /// 诊断科室
        /// </summary>
        public string diagdeptname;
        ///<summary>
        /// 医生
        ///</summary>
        public string treatempname;
        ///<summary>
        ///发药员
        ///</summary>
        public string sendempname;
        /// <summary>
        /// 药房
        ///</summary>
        public string medstorename_vchr;
        ///<summary>
        ///处方窗口
        ///</summary>
        public string treatwinname;
        ///<summary>
        ///发药窗口
        ///</summary>
        public string sendwinname;
        /// <summary>
        /// Declared string despite its int suffix. The dates above are also strings.
        /// </summary>
        public string sid_int;
        /// <summary>
        /// Pairs with medstorename_vchr above. Nothing here keeps the ID and the name consistent.
        /// </summary>
        public string medstoreid_chr;
    }
}
