using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 仪器(DB)VO
    /// </summary>
    [Serializable]
    public class clsLIS_Equip_DB_ConfigVO : clsLIS_Equip_Base
    {        
        /// <summary>
        /// 在线方式(00 主动联机 01 被动联机)
        /// </summary>
        public string strONLINE_MODULE_CHR;
        /// <summary>
        /// 在线地址(主动联机时是仪器DNS 被动联机时为SMBID)
        /// </summary>
        public string strONLINE_DNS_VCHR;
        /// <summary>
        /// 工作模式(00 手动 01 自动 )
        /// </summary>
        public string strWORK_MODULE_CHR;
        /// <summary>
        /// 自动工作单元(00 连续自动 01 时间间隔自动)
        /// </summary>
        public string strWORK_AUTO_INTERNAL_VCHR;
        /// <summary>
        /// 仪器图片
        /// </summary>
        public string strPIC_PATH_VCHR;

        public string strOTHER_PRAM_VCHR;

        /// <summary>
        /// The IP address is free text; nothing here checks its format.
        /// </summary>
        public string strData_Acquisition_Computer_IP;

        public override string ToString()
        {
            // Shows the name and then the model in brackets, so "A1" and "M2" give "A1(M2)". A
            // null name gives "(M2)", because concatenation treats null as empty.
            return strLIS_Instrument_Name + "(" + strLIS_Instrument_Model + ")";
        }
     
    }
}
