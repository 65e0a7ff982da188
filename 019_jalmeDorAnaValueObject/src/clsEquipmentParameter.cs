using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// Not derived from clsJALMEDOR_BaseVO. It holds a parameter ID with its Chinese and English
    /// names.
    /// </summary>
    [Serializable()]
    public class clsEquipmentParameter    
    {        
        /// <summary>
        /// 参数ID
        /// </summary>
        public string strParamID;
        /// <summary>
        /// 参数中文名称
        /// </summary>
        public string strParamChineseDesc;
        /// <summary>
        /// 参数英文名称
        /// </summary>
        public string strParamEnglishDesc;
    }
}
