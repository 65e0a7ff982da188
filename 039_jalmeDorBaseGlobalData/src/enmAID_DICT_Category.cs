using System;

namespace jalmeDor.Base.Global.Data
{
    [Serializable]
    public enum enmAID_DICT_Category
    {
        /// <summary>
        /// Values count up from race = 1. Inserting, removing or reordering a member renumbers
        /// every member after it.
        /// </summary>
        race = 1, 		//民族
        nationality,		//国籍
        hometown,	//籍贯
        relation,	//关系
        marriage,	//婚姻
        province,	//省份
        staffDiff,	//员工类别
        admittingHosp,	//入院医嘱
        career,		//职业
        sex,		//性别
        specialMedicine,	//特殊药品
        pricingRank,		//价格级别
        stockNature,		//进销存性质
        meal,		//餐次
        bloodType,	//血型
        diagnoseType,	//诊断类型
        trasformation,	//科别
        allergicMedicine,	//过敏药标识
        registrationType,	//挂号类别
        headship,		//行政职务
        doctorRank,		//医师职称
        childbirth,		//分娩方式
        patientResource,	//患者来源
        patientSat,		//患者满意度
        sickroom,		//病室
        employeeCon,	//人员关系
        residenceRegiste1r,	//户籍
        politicalBack,	//政治面貌
        schooling,		//学历
        gradUniversity,		//毕业学校
        major,			//专业
        degree,			//学位
        eduSystem,		//学制
        acaCredential,		//职称
        proficiency,		//人员能力
        mealCode,		//餐别
        moneyUnit,		//币值
        tradeWay,		//交易方式
        exchangeResource,	//交易渠道
        identity,		//身份
        depletionWay,		//进销方式
        careerType,		//职业类型
        language, //语言
        staffNature, //员工性质
        policticalBac2, //政治面貌(二级)
        residenceRegiste1r2, //户籍(二级)
        checkingRank,  //审核级别
        staffRank,  //员工级别
        learningForm,  //学习形式
        headshipType,  //职务类型
        headshipRank,  //职务级别
        qualificationWay,     //取得资格方式
        employmentSituation, //聘用情况
        series,  //系列
        cooperation,  //针对性合作
        sampleType, //样本类型
        sampleStatue,  //样本状态
        finalValueofbye,   //末值位置
        paymentType,   //付费方式
        patientType,  //病人类型
        reagent,  //试剂分类
        /// <summary>
        /// Set explicitly to 63. Counting on from race makes reagent 61, so 62 belongs to no
        /// member.
        /// </summary>
        menses = 63, //月经
        usetype = 64   //激素用途
    }
    [Serializable]
    public enum enmHjalriria
    {
        /// <summary>
        /// Numbering starts at 1, so 0 matches no member and dgcp is 3.
        /// </summary>
        talrara = 1,
        yzsb,
        dgcp,
        sdlj,
        fsf2,
        dgcs,
        gdzj,
        yxey,
        gxgy,
        gxjs,
        gxqy,
        xjzy,
        gdhy,
        yxcd,
        gz39,
        gzsy,
        lormedex,
        sollavio,
        DorleRio,
        GalreMex
    }
    [Serializable]
    public enum enmDeriveVersion
    {
        /// <summary>
        /// Starts at 1, so bjwyh is 2 and 0 matches no member.
        /// </summary>
        obdatix = 1,
        bjwyh
    }
}
