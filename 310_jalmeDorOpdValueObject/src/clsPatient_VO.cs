using System;
using System.Reflection;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 门诊病人VO(档案登记、挂号)
    /// </summary>
    [Serializable]
    public class clsPatient_VO : clsPatientVO
    {
        public bool m_blnIsVip;                                 //是否重要病人
        public string m_strGovOrgCode = "";                     //医保政府机构代码
        public string m_strIDCarAuthorOrg = "";                 //身份证发证机构
        public string m_strStreetInfoID = "";                   //街道ID
        public string m_strStreetName = "";                     //街道名称
        public string m_strOPDPATIENTSOURCES_CHR = "";          //病人来源
        public string m_strREGISTERTYPEID_CHR = "";             //挂号类型ID
        public string m_strRegisterTypeName = "";               //挂号类型名称
        public string m_strPatientCategory = "";                //人群分类
        public string m_strSalesmanId = "";                     //业务员ID
        public string m_strSalesmanName = "";                   //业务员
        public string m_strSourceChannelId = "";                //来源渠道ID
        public string m_strSourceChannelName = "";              //来源渠道
        public string m_strOPERATORNAME_CHR = "";               //操作员
        public string m_strRegisterName_vchr = "";              //注册人
        public string m_strModifyName_vchr = "";                //修改人
        public string m_strERHCQrCode = "";                     //电子健康卡二维码
        public string m_strERHCCardNo = "";                     //电子健康卡编码

        /// <summary>
        /// 把本对象的全部字段复制到目标对象
        /// </summary>
        /// <param name="p_objTarget">目标对象</param>
        public void m_mthCopyTo(clsPatient_VO p_objTarget)
        {
            foreach (FieldInfo objField in typeof(clsPatient_VO).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                objField.SetValue(p_objTarget, objField.GetValue(this));
            }
        }
    }
}
