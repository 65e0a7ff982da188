using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 收费员登录确认VO(T_OPR_LOGINAFFIRM)
    /// </summary>
    [Serializable]
    public class UserLogin_VO
    {
        public string empid_chr = "";       //员工ID
        public string empname_chr = "";     //员工姓名
        public string username_chr = "";    //登录用户名
        public string psword_chr = "";      //登录密码
        public string userid_chr = "";      //确认用户ID
        public string password_chr = "";    //确认密码
        public DateTime begintime_dat;      //开始时间
        public DateTime endtime_dat;        //结束时间
    }
}
