using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 社保卡持卡人信息：clsCtl_SSCardManage 从社保卡读卡器读出后填写，病人登记界面据此核对/填入病人资料。
    /// </summary>
    [Serializable]
    public class clsSSCarder_VO
    {
        /// <summary>卡号</summary>
        public string strSSCardID = string.Empty;
        /// <summary>公民身份号码</summary>
        public string strSSCarderID = string.Empty;
        /// <summary>姓名</summary>
        public string strSSCarderName = string.Empty;
        /// <summary>性别</summary>
        public string strSSCarderSex = string.Empty;
        /// <summary>民族</summary>
        public string strSSCarderRace = string.Empty;
        /// <summary>出生地</summary>
        public string strSSCarderBirthPlace = string.Empty;
        /// <summary>出生日期</summary>
        public string strSSCarderBirthday = string.Empty;
        /// <summary>住址</summary>
        public string strSSCarderHomePlace = string.Empty;
        /// <summary>住址所在区</summary>
        public string strSSCarderHomeArea = string.Empty;
        /// <summary>住址所在街道</summary>
        public string strSSCarderHomeStreet = string.Empty;
        /// <summary>诊疗卡号</summary>
        public string strPatientCardID = string.Empty;
    }
}
