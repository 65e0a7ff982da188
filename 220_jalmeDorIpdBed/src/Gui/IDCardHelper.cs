using System;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Bed.Gui
{
    /// <summary>
    /// 身份证号解析: 出生日期和性别 (读取由 Pub.Utility 的 clsCommon.m_blnIdentityCardChecking 完成)
    /// </summary>
    public static class IDCardHelper
    {
        /// <summary>
        /// 身份证号中的出生日期、性别
        /// </summary>
        public class BirthdayAgeSex
        {
            /// <summary>
            /// 出生日期 yyyy-MM-dd
            /// </summary>
            public string Birthday { get; set; }
            /// <summary>
            /// 性别: 1 男, 2 女
            /// </summary>
            public string Sex { get; set; }
        }

        /// <summary>
        /// 从15位或18位身份证号取出生日期和性别; 号码无法解析时为 null
        /// </summary>
        public static BirthdayAgeSex GetBirthdayAgeSex(string p_strIdCard)
        {
            string strBirth;
            int intEven;
            if (!clsCommon.m_blnIdentityCardChecking(p_strIdCard, out strBirth, out intEven))
            {
                return null;
            }
            // 顺序码末位奇数为男, 偶数为女
            BirthdayAgeSex objInfo = new BirthdayAgeSex();
            objInfo.Birthday = strBirth;
            objInfo.Sex = intEven == 1 ? "2" : "1";
            return objInfo;
        }
    }
}
