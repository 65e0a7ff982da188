using System;

namespace Ins.ValueObject
{
    /// <summary>
    /// Registration request made of public fields rather than properties. It has no base class and
    /// no StringSortLength attributes, so nothing on it assigns positions. Serializable applies to
    /// the fields directly.
    /// </summary>
    [System.Serializable]
    public class clsRegistrationYjVo
    {
        /// <summary>
        /// A new instance has every string field null and pstatus_int at 0.
        /// </summary>
        public clsRegistrationYjVo() { }
        /// <summary>
        /// 就诊类型
        /// </summary>
        public string prm_akc190;
        /// <summary>
        /// 定点医疗机构编码
        /// </summary>
        public string prm_yab003;
        /// <summary>
        /// 处方号
        /// </summary>
        public string prm_aka130;
        /// <summary>
        /// 医疗证号
        /// </summary>
        public string prm_aac001;
        /// <summary>
        /// 身份证号
        /// </summary>
        public string prm_aac003;
        /// <summary>
        /// 姓名
        /// </summary>
        public string prm_aac004;
        /// <summary>
        /// 卡识别码
        /// </summary>
        public string prm_aac002;
        /// <summary>
        /// 个人电脑号
        /// </summary>
        public string prm_ykb065;
        /// <summary>
        /// 单位编码
        /// </summary>
        public string prm_aab001;
        /// <summary>
        /// 单位名称
        /// </summary>
        public string prm_aab004;
        /// <summary>
        /// 入院日期
        /// </summary>
        public string prm_akc023;
        /// <summary>
        /// 外部交易流水号
        /// </summary>
        public string prm_aaz217;
        /// <summary>
        /// 是否校验证件
        /// </summary>
        public int pstatus_int;
        /// <summary>
        /// 交易流水号
        /// </summary>
        public string astr_jylsh;
        /// <summary>
        /// 交易验证码
        /// </summary>
        public string astr_jyyzm;
        /// <summary>
        /// 医师工号
        /// </summary>
        public string prm_akc209;
        /// <summary>
        /// 医师姓名
        /// </summary>
        public string prm_akc210;
        /// <summary>
        /// 科室编码
        /// </summary>
        public string prm_aaz149;
        /// <summary>
        /// 床位号
        /// </summary>
        public string prm_ykd115;

        /// <summary>
        /// 是否老干部
        /// </summary>
        public string prm_aac066;

        /// <summary>
        /// 险种类型
        /// </summary>
        public string prm_aae140;

        /// <summary>
        /// 是否特慢性病
        /// </summary>
        public string prm_aac031;

        /// <summary>
        /// 是否异地
        /// </summary>
        public string prm_yab139;

        /// <summary>
        /// 是否走一卡通
        /// </summary>
        public string prm_aka151;

        /// <summary>
        /// 是否按病种结算
        /// </summary>
        public string prm_sbsxh;

        public string strInZd;
    }
}
