using System;

using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 广州医保 （五邑）病人基本信息VO
    /// </summary>
    [Serializable()]
    public class clsGYYBPersonInfo_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Text fields start empty. Counts and balances are numeric with a default of 0, so a
        /// person never read shows zero rather than a missing value.
        /// </summary>
        public string strPatientID = string.Empty;             //医院病人ID
        public string Name = string.Empty;                     //姓名
        public string Sex = string.Empty;                      //性别
        public string Age = string.Empty;                      //年龄
        /// <summary>
        /// Codes 1 to 14 are held as text. Comparison is by string, so "9" and "09" do not match.
        /// </summary>
        public string Percategory = string.Empty;              //人员类别   门诊特殊病种  1 血液病 2 恶性肿瘤门诊放疗 3 恶性肿瘤门诊化疗 4 恶性肿瘤门诊靶向 5 恶性肿瘤门诊手术(伽马刀) 6 恶性肿瘤门诊维持 7 器官移植门诊肝肾移植 8 器官移植门诊心肺移植
                                                               // 市直 9 肾病血透 10 人工耳蜗假体装调维护 11 精神病门诊治疗 12 结核病抗痨治疗 13 再生障碍性贫血 14 器官移植门诊二代测序
        public string Community = string.Empty;                //参保机构  1 广州市区居民医保 2 广州市区学生儿童医保
        public string MediState = string.Empty;                //医保状态  1 正常 2 到遇停 3 财务停 4 移传停
        public string DesiHos1 = string.Empty;                 //定点医疗机构
        public string DesiHos2 = string.Empty;                 //成人定点医疗机构
        public string DesiHos3 = string.Empty;                 //儿童定点医疗机构
        /// <summary>
        /// Defaults to 0, which reads the same as no remaining visits.
        /// </summary>
        public int inHosViews = 0;                      //住院单次剩余次数
        public string LastDisDate = string.Empty;              //最近一次出院日期
        public string LastDisDiag = string.Empty;              //最近一次出院诊断
        public int intYBType;
        /// <summary>
        /// Balances are doubles, so sums can carry binary rounding; 0.1 + 0.2 gives
        /// 0.30000000000000004. Round to two places before display or before comparing with decimal
        /// amounts.
        /// </summary>
        public double PerAccBalances;      //个人账户余额
        public double OutpatPamount;       //门诊个账起付线
        public double OutpatillPamount;    //门规累计余额[病种余额]
        public double inHosPamount;        //住院个账起付线
        public double inHosillPamount;     //住院病种起付线
    }

    /// <summary>
    /// Outpatient variant. Person details plus a recipe ID, with every amount held as text instead
    /// of double.
    /// </summary>
    [Serializable()]
    public class clsGYYBPersonInfoMZ_VO : clsJALMEDOR_BaseVO
    {
        public string strPatientID = string.Empty;
        public string strRecipeID = string.Empty;              //processid医院的挂号ID
        public string Name = string.Empty;                     //姓名
        public string Sex = string.Empty;                      //性别
        public string Age = string.Empty;                      //年龄
        public string Percategory = string.Empty;              //人员类别
        public string Community = string.Empty;                //参保机构
        public string MediState = string.Empty;                //医保状态
        public string DesiHos = string.Empty;                  //定点医疗机构
        /// <summary>
        /// Thresholds here are text, while OutpatPamount in the class above is a double. Convert
        /// when moving values between the two.
        /// </summary>
        public string DeduStand = string.Empty;                //起付标准
        public string OutpatillPamount = string.Empty;         //门规累计余额
        public string Outpatillname = string.Empty;            //门规文本住
        public string OutpatillLimit = string.Empty;           //封顶线
        public string Deadline = string.Empty;                 //有些地方封顶线要用到
        public string AdultsLog = string.Empty;                //参保人标志
        public string Comcode = string.Empty;                  //单位编号
        public string ComType = string.Empty;                  //单位性质
        public string OutpatPamount = string.Empty;            //门规个账起付线
        public string DiagLastTime = string.Empty;             //最近一次门诊就诊时间
    }

}
