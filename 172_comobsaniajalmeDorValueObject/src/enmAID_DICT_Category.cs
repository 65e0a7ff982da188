using System;

namespace com.obsania.jalmeDor.ValueObject
{
    #region Declare

    /// <summary>
    /// 参数设置类型
    /// </summary>
    [Serializable]
    public enum enmAID_DICT_Category
    {
        /// <summary>
        /// 民族类型
        /// </summary>
        race = 1,
        /// <summary>
        /// 国籍类别
        /// </summary>
        nationality = 2,
        /// <summary>
        /// 籍贯
        /// </summary>
        hometown = 3,
        /// <summary>
        /// 亲缘关系
        /// </summary>
        relation = 4,
        /// <summary>
        /// 婚姻类型
        /// </summary>
        marriage = 5,
        /// <summary>
        /// 省份
        /// </summary>
        province = 6,
        /// <summary>
        /// 职工类型
        /// </summary>
        staffDiff = 7,
        /// <summary>
        /// 入院医院
        /// </summary>
        admittingHosp = 8,
        /// <summary>
        /// 职业
        /// </summary>
        career = 9,
        /// <summary>
        /// 性别
        /// </summary>
        sex = 10,
        /// <summary>
        /// 特殊药品
        /// </summary>
        specialMedicine = 11,
        /// <summary>
        /// 药品价格等级
        /// </summary>
        pricingRank = 12,
        /// <summary>
        /// 库存分类
        /// </summary>
        stockNature = 13,
        /// <summary>
        /// 餐类型
        /// </summary>
        meal = 14,
        /// <summary>
        /// 血型
        /// </summary>
        bloodType = 15,
        /// <summary>
        /// 收费项目类型
        /// </summary>
        diagnoseType = 16,
        /// <summary>
        /// This member has no doc comment. The values are explicit and not contiguous: no member
        /// uses 62, and reagent = 61 is followed by menses = 63. Any range check or array indexed
        /// by category must allow for that gap.
        /// </summary>
        trasformation = 17,
        /// <summary>
        /// 过敏药品
        /// </summary>
        allergicMedicine = 18,
        /// <summary>
        /// 挂号类型
        /// </summary>
        registrationType = 19,
        /// <summary>
        /// 医师职务
        /// </summary>
        headship = 20,
        /// <summary>
        /// 医师职称
        /// </summary>
        doctorRank = 21,
        /// <summary>
        /// 分娩方法
        /// </summary>
        childbirth = 22,
        /// <summary>
        /// 病人来源
        /// </summary>
        patientResource = 23,
        /// <summary>
        /// 病人满足情况
        /// </summary>
        patientSat = 24,
        /// <summary>
        /// 病房类型
        /// </summary>
        sickroom = 25,
        /// <summary>
        /// 职工合同类型
        /// </summary>
        employeeCon = 26,
        /// <summary>
        /// 户口类型
        /// </summary>
        residenceRegiste1r = 27,
        /// <summary>
        /// 政治面貌
        /// </summary>
        politicalBack = 28,
        /// <summary>
        /// 学历
        /// </summary>
        schooling = 29,
        /// <summary>
        /// 毕业院校
        /// </summary>
        gradUniversity = 30,
        /// <summary>
        /// 所学专业
        /// </summary>
        major = 31,
        /// <summary>
        /// 学位类别
        /// </summary>
        degree = 32,
        /// <summary>
        /// 教育制度
        /// </summary>
        eduSystem = 33,
        /// <summary>
        /// 学术资质
        /// </summary>
        acaCredential = 34,
        /// <summary>
        /// 业务擅长
        /// </summary>
        proficiency = 35,
        /// <summary>
        /// 膳食类别
        /// </summary>
        mealCode = 36,
        /// <summary>
        /// 货币类别
        /// </summary>
        moneyUnit = 37,
        /// <summary>
        /// 贸易方式
        /// </summary>
        tradeWay = 38,
        /// <summary>
        /// 交换类型
        /// </summary>
        exchangeResource = 39,
        /// <summary>
        /// 社会身份
        /// </summary>
        identity = 40,
        /// <summary>
        /// 消耗类型
        /// </summary>
        depletionWay = 41,
        /// <summary>
        /// 职业类别
        /// </summary>
        careerType = 42,
        /// <summary>
        /// 语种
        /// </summary>
        language = 43,
        /// <summary>
        /// 职工性质
        /// </summary>
        staffNature = 44,
        /// <summary>
        /// 政治背景
        /// </summary>
        policticalBac2 = 45,
        /// <summary>
        /// 户籍类型
        /// </summary>
        residenceRegiste1r2 = 46,
        /// <summary>
        /// 卫生技术职务
        /// </summary>
        checkingRank = 47,
        /// <summary>
        /// 职称级别代码
        /// </summary>
        staffRank = 48,
        /// <summary>
        /// 学习形式
        /// </summary>
        learningForm = 49,
        /// <summary>
        /// 院领导职务类别
        /// </summary>
        headshipType = 50,
        /// <summary>
        /// 院领导职务级别
        /// </summary>
        headshipRank = 51,
        /// <summary>
        /// 学衔获得方式
        /// </summary>
        qualificationWay = 52,
        /// <summary>
        /// 就业状况
        /// </summary>
        employmentSituation = 53,
        /// <summary>
        /// 专业组
        /// </summary>
        series = 54,
        /// <summary>
        /// 合作类型
        /// </summary>
        cooperation = 55,
        /// <summary>
        /// 样本分类
        /// </summary>
        sampleType = 56,
        /// <summary>
        /// 样本状态
        /// </summary>
        sampleStatue = 57,
        /// <summary>
        /// 终值判读规则
        /// </summary>
        finalValueofbye = 58,
        /// <summary>
        /// 付款类型
        /// </summary>
        paymentType = 59,
        /// <summary>
        /// 病人类型
        /// </summary>
        patientType = 60,
        /// <summary>
        /// 试剂检测批次
        /// </summary>
        reagent = 61,
        /// <summary>
        /// 试剂类型
        /// </summary>
        menses = 63,
        /// <summary>
        /// 单位类型
        /// </summary>
        usetype = 64
    }
    #endregion
}
