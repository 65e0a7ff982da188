/*
 * Plain data holders for health card records, with no behavior of their own. clsHealthCardVO
 * carries a cardholder's identity, current and registered addresses, contact person, employer and
 * account flags, plus the inputs for card operations such as reporting loss, locking, unlocking,
 * password change, issuing a new card and cancellation. Its two lists hold clsCardInfo entries,
 * each describing one card or ID document. clsOperationErrorInfo pairs an error code with its
 * text.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.Security.Cryptography;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;

namespace jalmeDor.HealthCard
{
    [Serializable]
    public  class clsHealthCardVO
    {
        public String unitcode = "4406040010";
        public String departmentcode = "";
        public String username = "";
        public String password = "";
        public String cardtype = "";
        public String cardnumber = "";
        public String name = "";
        public String sex = "";
        public String idtype = "";
        public String idCard = "";
        /// <summary>
        /// birthday is a value type with no initializer, so an unset record holds DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime birthday;
        public String nationality = "";
        public String nation = "";
        public String maritalStatus = "";
        public String educationLevel = "";
        public String occupationalCategory = "4-4";
        /// <summary>
        /// Unlike most string fields here, address and id_address have no initializer and stay null
        /// until assigned, so readers must check for null rather than an empty string.
        /// </summary>
        public String address;//发卡地址，与现住地址不同
        public String id_address;
        public String phone = "";
        public String mphone = "";
        public String email = "";
        //现住地址
        public String province = "";
        public String city = "";
        public String county = "";
        public String town = "";
        public String village = "";
        public String houseNumber = "";
        public String divisionsCode = "";
        public String postCode = "";
        //户籍地址
        public String registeredprovince = "";
        public String registeredcity = "";
        public String registeredcounty = "";
        public String registeredtown = "";
        public String registeredvillage = "";
        public String registeredhouseNumber = "";
        public String registeredDivisionsCode = "";
        public String registeredPostCode = "";
        //联系人
        public String m_strContactPersonName = "";
        //联系地址
        public String m_strContactPersonAddress = "";
        public String m_strContactTelePhone = "";
        public String m_strContactRelation = "";
        //工作单位
        public String m_strEmployerName = "";
        public String m_strEmployerAddress = "";
        public String m_strEmployerTelephone = "";
        public String cardpassword = "";

        //以下为扩展信息（保存到扩展信息表）
        public String createcardunit = "";
        /// <summary>
        /// createcardtime is kept as a string and starts null.
        /// </summary>
        public String createcardtime;
        /// <summary>
        /// Both lists start null, so a caller must create a list before adding entries.
        /// </summary>
        public List<clsCardInfo> cardinfo;
        public List<clsCardInfo> idcardinfo;
        //账户安全级别
        public string seclevel = "0"; //默认为0 使用默认密码
        //授权介入服务
        public string agreeaccess = "1"; //默认同意
        //授权网上预约
        public string agreeweb = "1"; //默认同意
        //以下为DLL操作功能需要
        //挂失
        public String lostcardtype = "";
        //锁卡
        public String lockreson = "";
        public String lockperson = "";
        //解锁
        public String unlockreason = "";
        public String unlockperson = "";
        //用户重置新密码
        /// <summary>
        /// 旧密码
        /// </summary>
        public String cardoldpassword = "";
        public String cardnewpassword = "";
        /// <summary>
        /// 制作新卡
        /// </summary>
        public string newcardtype = ""; //新卡类型
        public string newcardnumber = ""; //新卡卡号

        //注销
        public string logoutreason = "";
        public string logouttime = "";
        public string logoutperson = "";
    }
    /// <summary>
    /// Carries a code and its message text, both empty strings until filled in.
    /// </summary>
    public  class clsOperationErrorInfo
    {
        public String m_strErrorCode = "";
        public String m_strErrorContent = "";
    }
    /// <summary>
    /// Describes one card or document entry; instances go into clsHealthCardVO.cardinfo or
    /// idcardinfo.
    /// </summary>
    public class clsCardInfo
        {
          /// <summary>
          /// Despite the m_str prefix, both dates are DateTime values that default to
          /// DateTime.MinValue when unset.
          /// </summary>
          public DateTime m_strIssuedDate;
          public DateTime m_strValidDate;

          public String m_strType = "";
          public String m_strNumber = "";
          public String m_strVerfyNumber = "";
          public String m_strAssigningAuthrityName = "";
          public String m_strStatusCode = "";
          public String m_strStatus = "";
          public String m_strPassword = "";
        }


   


}
