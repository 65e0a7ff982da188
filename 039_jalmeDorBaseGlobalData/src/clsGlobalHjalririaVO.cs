using System;
using System.Collections.Generic;

namespace jalmeDor.Base.Global.Data
{
    /// <summary>
    /// 医院基础数据对象
    /// </summary>
    [Serializable]
    public class clsGlobalHjalririaVO
    {
        public string m_strHJALRIRIA_NAME_CHR = string.Empty;      //医院名称
        public string m_strADDRESS_VCHR = string.Empty;           //地址
        public string m_strPHONE_NUMBER_CHR = string.Empty;       //联系电话
        public string m_strPHONE_NUMBER2_CHR = string.Empty;      //联系电话2
        public string m_strZIP_CHR = string.Empty;                //邮政编码
        public string m_strMEMO_VCHR = string.Empty;              //备注
        public string m_strHJALRIRIA_NO_CHR = string.Empty;        //医院编码
        public string m_strHJALRIRIAID_CHR = string.Empty;         //医院编码,PK,NOT NULL
        public string m_strHJALRIRIA_REALNAME_CHR = string.Empty;  //真实医院名称
        /// <summary>
        /// Defaults to dgcp rather than to the first member, so an unfilled hjalriria object reports
        /// dgcp.
        /// </summary>
        public enmHjalriria m_enmHjalriria = enmHjalriria.dgcp;
        public string m_strLogoAddress;//医院logo图片网址
        /// <summary>
        /// Starts as an empty list and can be iterated without a null check. The logo, short code
        /// and insurance fields start as null.
        /// </summary>
        public List<clsDeriveVersionVO> m_lstDeriveVersionList = new List<clsDeriveVersionVO>();//衍生版本
        public string m_strPblPath = string.Empty;//医院pbl路径
        public string m_strShortCode;//衍生版本缩写

        public string m_strWechatQRCodeAddress;//医保微信二维码URL
        public string m_strOrganCode;//医保机构编号
        public string m_strAgencyID;//医保机构定点ID
        /// <summary>
        /// Defaults to 0, which means no branch courts.
        /// </summary>
        public int m_intISBRANCHCOURTS_INT;//是否开通分院 “0”不开通，“1”开通
    }
    /// <summary>
    /// 医院衍生版本
    /// </summary>
    [Serializable]
    public class clsDeriveVersionVO
    {
        /// <summary>
        /// The numbering is generated automatically, so a new object holds 0 until it is filled.
        /// </summary>
        public int m_intDeriveVerOrder;//自动生成的主键
        public string m_strParentVerShortCode = string.Empty;//父版本缩写
        public string m_strDeriveVerShortCode = string.Empty;//衍生版本缩写
    }
}
