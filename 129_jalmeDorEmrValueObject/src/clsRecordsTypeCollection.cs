using System;

using jalmeDor;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 护理记录类型
    /// </summary>
    [Serializable()]
    public enum enmRecordsType
    {
        /// <summary>
        /// 病情追踪记录
        /// </summary>
        DiseaseTrack = 0,
        /// <summary>
        /// 病情追踪记录
        /// </summary>
        SubDiseaseTrack = 1,
        /// <summary>
        /// 病情观察项目记录
        /// </summary>
        WatchItem = 3,
        /// <summary>
        /// 重病监护记录
        /// </summary>
        IntensiveTend = 2,
        /// <summary>
        /// 简易护理记录单
        /// </summary>
        GeneralNurseRecord = 4,

        /// <summary>
        /// ICU监护记录单
        /// </summary>
        ICUIntensiveTend = 18,
        /// <summary>
        /// ICU监护记录单-呼吸机间歇指令
        /// </summary>
        ICUBreath = 24,

        /// <summary>
        /// 首次病程记录
        /// </summary>
        FirstIllnessNote = 48,

        #region  /*分科记录单*/

        #region 妇科

        /// <summary>
        /// 妇科监护记录单 
        /// </summary>
        IntensiveTend_FC = 59,

        /// <summary>
        /// 重症监护记录单-妇科(常规)
        /// </summary>
        IntensiveTend_FCCon = 106,

        /// <summary>
        /// 医嘱记录-妇科护理记录单(单列)
        /// </summary>
        GeneralNurseRecord_GXRec = 84,

        /// <summary>
        /// 医嘱记录-妇科护理记录单(常规)
        /// </summary>
        GeneralNurseRecord_GXCon = 104,

        /// <summary>
        /// ICU护理记录-妇科护理记录单(单列)
        /// </summary>
        ICUNurseRecord_GX = 85,

        /// <summary>
        /// 新生儿转入病房护理记录
        /// </summary>
        NewBabyInRoomRecord = 81,

        /// <summary>
        /// 待产记录-ACAD
        /// </summary>
        WaitLayRecord_Acad = 90,

        /// <summary>
        /// 手术ICU/病房记录-ACAD
        /// </summary>
        SURGERYICUWARDSHIP = 92,

        /// <summary>
        /// 产后记录-ACAD
        /// </summary>
        PostPartum_Acad = 91,

        /// <summary>
        /// 妇科重症监护记录(单列)
        /// </summary>
        IntensiveTendRecord_GX = 82,

        /// <summary>
        /// 妇科重症监护记录(常规)
        /// </summary>
        IntensiveTendRecord_GXCon = 105,

        /// <summary>
        /// 妇科心血管护理记录(单列)
        /// </summary>
        CardiovascularTend_GX = 83,

        /// <summary>
        /// 急至静脉入路记录
        /// </summary>
        HurryVeinRecord = 95,

        /// <summary>
        /// 速产监护记录-ACAD
        /// </summary>
        QuickeningTutelar_Acad = 96,

        /// <summary>
        /// 产后记录
        /// </summary>
        PostartumSeeRecord = 97,
        /// <summary>
        /// 产后记录(常规)
        /// </summary>
        PostartumSeeRecordCon = 99,
        /// <summary>
        /// 首次病程(子宫切除)
        /// </summary>
        FirstIllnessNote_ZY = 98,
        ///<summary>
        /// 静脉特殊药物
        ///</summary>
        VeinSpecialUseDrug = 120,

        /// <summary>
        /// 出量项目记录
        /// </summary>
        RegisterQuantity_VO = 125,
        /// <summary>
        /// 24小时内出院确认单
        /// </summary>
        OutHjalririaIn24Hours = 114,
        /// <summary>
        /// 死亡24小时确认单
        /// </summary>
        DeathHjalririaIn24Hours = 115,

        /// <summary>
        /// 器械记录
        /// </summary>
        OPInstrumentQty = 126 ,

        /// <summary>
        /// 手术室巡回护理记录单
        /// </summary>
        EMR_OPNurseRecord = 128,

        /// <summary>
        /// 神经系统检查
        /// </summary>
        NerveSystem = 130,
        /// <summary>
        /// 牵拉锁式娩出法操作记录
        /// </summary>
        EMR_PullDeliverRecord = 131 ,
        /// <summary>
        /// 剖宫产记录
        /// </summary>
        EMR_CesareanRecord = 133,
        /// <summary>
        /// 术前小结
        /// </summary>
        EMR_SummaryBeforeOP = 134,

        /// <summary>
        /// 待产记录_gx
        /// </summary>
        EMR_WAITLAYRECORD_GX= 156,

        /// <summary>
        /// 缩宫素静脉点滴记录
        /// </summary>
        EMR_OXTIntravenousDrip = 157,

        /// <summary>
        /// 阴道检查记录
        /// </summary>
        EMR_VaginalExamination = 159,

        /// <summary>
        /// 出入量记录
        /// </summary>
        EMR_IntakeAndOutputVolume = 160,

        /// <summary>
        /// 出入量统计表
        /// </summary>
        EMR_IntakeAndOutputVolumeSum = 161,

        /// <summary>
        /// 微量血糖监测
        /// </summary>
        EMR_MicroBooldSugarCheck = 162,


        /// <summary>
        /// ICU护理统计表
        /// </summary>
        ICUNurseStatistics = 164,

        //首次病程2
        FirstIllnessNote_F2 = 165,
        #endregion

        #region 护理动态记录(普外三病区:与妇产科共用)

        /// <summary>
        /// 护理动态记录单
        /// </summary>
        GeneralNurseRecord_CS = 166,

        /// <summary>
        /// 护理动态记录单(一列)
        /// </summary>
        GeneralNurseRecord_CSRec = 167,

        /// <summary>
        /// 护理动态记录单-（2列）
        /// </summary>
        GeneralNurseRecord_CSCon = 168,

        /// <summary>
        /// 新生儿护理记录单
        /// </summary>
        NewBorthBabyGeneralNurseRecord_CS = 169,


        /// <summary>
        /// 新生儿护理记录单(2列)
        /// </summary>
        NewBorthBabyGeneralNurseRecord_CSCon = 170,

        /// <summary>
        /// 新生儿护理记录单(1列)
        /// </summary>
        NewBorthBabyGeneralNurseRecord_CSRec = 171,

        /// <summary>
        /// 重症监护记录单
        /// </summary>
        IntensivetendRecord_CS = 172,

        /// <summary>
        /// 重症监护记录单(2列)
        /// </summary>
        IntensivetendRecord_CSRec = 173,

        /// <summary>
        /// 重症监护记录单(1列)
        /// </summary>
        IntensivetendRecord_CSCon = 177,

        /// <summary>
        /// 普外护士周护理记录
        /// </summary>
        GeneralNurseRecordWK_CS = 174,


        /// <summary>
        /// 普外护士周护理记录(2列)
        /// </summary>
        GeneralNurseRecordWK_CSCon = 175,

        /// <summary>
        /// 普外护士周护理记录(1列)
        /// </summary>
        GeneralNurseRecordWK_CSRec = 176,

        /// <summary>
        /// 普外三病区重症监护记录周记录
        /// </summary>
        IntensiveTendMain_CSWK = 178,

        /// <summary>
        /// 普外三病区重症监护记录周记录(2列)
        /// </summary>
        IntensiveTendMain_CSWKCon = 179,

        /// <summary>
        /// 普外三病区重症监护记录周记录(1列)
        /// </summary>
        IntensiveTendMain_CSWKRec = 180,
        #endregion

        #region 妇产科护理记录

        /// <summary>
        /// 普通记录单
        /// </summary>
        GeneralNurseRecord_DGCS = 181,

        /// <summary>
        /// 普通记录单(一列)
        /// </summary>
        GeneralNurseRecord_DGCSRec = 182,

        /// <summary>
        /// 普通记录单(2列)
        /// </summary>
        GeneralNurseRecord_DGCSCon = 183,

        /// <summary>
        /// 产妇新生儿护理记录
        /// </summary>
        GeneralNurseRecord_ObstetricNewChild = 184,

        /// <summary>
        /// 产妇新生儿护理记录(2列)
        /// </summary>
        GeneralNurseRecord_ObstetricNewChildCon = 185,

        /// <summary>
        /// 产妇新生儿护理记录(1列)
        /// </summary>
        GeneralNurseRecord_ObstetricNewChildRec = 186,

        /// <summary>
        /// 新生儿评估表
        /// </summary>
        AYQBabyAssessmentRecord = 187,

        /// <summary>
        /// 新生儿评估表(1列)
        /// </summary>
        AYQBabyAssessmentRecordRec = 188,

        /// <summary>
        /// 血糖脂质清除技术记录单
        /// </summary>
        frmBloodCleanseRecord = 189,

        /// <summary>
        /// 血糖脂质清除技术记录单(1列)
        /// </summary>
        frmBloodCleanseRecordRec = 190,

        /// <summary>
        /// 住院病人动态血糖监测记录表
        /// </summary>
        EMR_IntBloodSugarWatch = 191,

        /// <summary>
        /// Ⅱ型糖尿病治疗方法反映录（单列）
        /// </summary>
        EMR_GestationDiabetesCure = 192,


        /// <summary>
        /// 专科护理记录单
        /// </summary>
        frmSpecialNurseTrack = 197,

        /// <summary>
        /// 造口观察记录单
        /// </summary>
        frmSkinStationFollow = 198,
        /// <summary>
        /// 皮肤情况跟踪表(123 的名称)
        /// </summary>
        SkinStationFollow = frmSkinStationFollow,

        /// <summary>
        /// 动态血糖监测记录
        /// </summary>
        frmEMR_MicroBooldSugarDetect = 199,

        /// <summary>
        /// 三级医院护理记录单──重症监护记录
        /// </summary>
        frmIntensiveTend_solreto = 201,

        /// <summary>
        /// 孕产妇生产记录(双列)
        /// </summary>
        BadySectLyWomanNurseRecord_GDRec = 204,

        /// <summary>
        /// 胎儿出生记录（双列）
        /// </summary>
        BadySectLyBirthNurseRecord_GDRec = 206,

        /// <summary>
        /// 化疗护理记录单
        /// </summary>
        frmChemotherapyRecord = 208,

        /// <summary>
        ///婴儿出生记录(双列)
        /// </summary>
        babyTakecare = 209,

        /// <summary>
        ///孕产妇生产记录(双列)
        /// </summary>
        waitlay = 210,

        /// <summary>
        /// 胎儿儿科疾病记录（单列）
        /// </summary>
        BadyIllnessCricsRecord_GDRec = 211,

        /// <summary>
        /// 母乳喂养评估与效果评价记录
        /// </summary>
        BreastMilkFeeding = 212,

        /// <summary>
        ///阴道分娩记录单
        /// </summary>
        SaveGy = 213,

        /// <summary>
        ///产程记录单
        /// </summary>
        breedafter = 214,

        /// <summary>
        /// 产前再分娩记录
        /// </summary>
        AntePartumRredeliveryRecord_Rec = 215,

        /// <summary>
        /// 护理记录单——产科
        /// </summary>
        ObsterNurseRecord_Rec = 216,

        /// <summary>
        /// 护理记录单——妇科
        /// </summary>
        GynecoNurseRecord_Rec = 217,

        /// <summary>
        /// 儿科织
        /// </summary>
        PaediatricsNurseRecordRec_CP = 226,

        /// <summary>
        ///呼吸科织
        /// </summary>
        BreathNurseRecordRec_CP = 227,

        /// <summary>
        ///骨科织
        /// </summary>
        OrthopedicsNurseRecordRec_CP = 229,

        /// <summary>
        ///妇科织
        /// </summary>
        GynecologyNurseRecordRec_CP = 230,

        /// <summary>
        ///肛肠科织
        /// </summary>
        AnorectalNurseRecordRec_CP = 232,

        /// <summary>
        ///泌尿科织
        /// </summary>
        UrologyNurseRecordRec_CP = 233,

        /// <summary>
        ///普外科三
        /// </summary>
        GeneralSurgeryNurseRecordRec_CP = 234,

        /// <summary>
        ///消化科织
        /// </summary>
        GastroenterologyNurseRecordRec_CP = 235,

        /// <summary>
        ///烧伤织
        /// </summary>
        BurnSectionNurseRecord_CP = 237,

        /// <summary>
        ///新生婴织
        /// </summary>
        NewbornNurseRecord_CP = 238,

        /// <summary>
        ///野战
        /// </summary>
        NurseRecord_YX = 239,

        /// <summary>
        /// 体征巡回单
        /// </summary>
        PhysicalSignToursheet_Rec = 242,

        #region 护理记录单
        /// <summary>
        /// 内分泌科
        /// </summary>
        EndocrineDivision = 249,

        /// <summary>
        /// 肾内科
        /// </summary>
        RenalMedicine = 250,

        /// <summary>
        /// 手外科
        /// </summary>
        HandSurgery = 251,

        /// <summary>
        /// 面腮科
        /// </summary>
        FacialSecco = 252,

        /// <summary>
        /// 神经内科
        /// </summary>
        NeuroLogist = 253,

        /// <summary>
        /// 单间病房
        /// </summary>
        SingleRoom = 254,


        /// <summary>
        /// 产后病区
        /// </summary>
        PostpartumArea = 255,

        /// <summary>
        /// 心脏科
        /// </summary>
        Cardiovascular = 256,

        /// <summary>
        /// 血液病科
        /// </summary>
        HematologyDept = 257,
        /// <summary>
        /// 胸外科
        /// </summary>
        ThoracicSurgeons = 258,

        /// <summary>
        /// 化疗病人护理记录单
        /// </summary>
        ChemotherapyPatients = 261,

        /// <summary>
        /// 脐疝
        /// </summary>
        TheGroinHernia = 262,
        /// <summary>
        /// 护理记录单（空白单）
        /// </summary>
        NursingWritingBlank = 263,

        /// <summary>
        /// 甲状腺
        /// </summary>
        ThyroidSurgery = 264,

        /// <summary>
        /// 乳腺癌
        /// </summary>
        BreastCancerArt = 265,

        /// <summary>
        /// 普外胃肠
        /// </summary>
        GastrointestinalSurgery = 266,

        /// <summary>
        /// 下肢静脉曲张病人
        /// </summary>
        LowerLimbVein = 267,

        /// <summary>
        /// 高血压安置护理
        /// </summary>
        HypertensionNursing = 268,

        /// <summary>
        /// 冠心病护理记录单
        /// </summary>
        CoronaryHeartNursing = 269,

        /// <summary>
        /// 护理干预表
        /// </summary>
        NursingIntervention = 270,

        /// <summary>
        /// 痔疮及肛门手术护理记录单
        /// </summary>
        HemorrhoidsAnus = 271,
        #endregion

        #region 护理记录单(区)
        /// <summary>
        /// 巡回表
        /// </summary>
        TouringRecord = 275,
        /// <summary>
        /// 护理记录单
        /// </summary>
        NurseRecord_Rec = 277,

        /// <summary>
        /// 护理记录单(1列)
        /// </summary>
        NurseRecord_Con = 278,

        /// <summary>
        /// ICU监护记录单
        /// </summary>
        frmIntensiveTend_obdatix = 279,

        /// <summary>
        /// 护理记录单
        /// </summary>
        NurseRecord_Rec_obdatix = 280,

        /// <summary>
        /// 护理记录单(1列)
        /// </summary>
        NurseRecord_Con_obdatix = 281,

        /// <summary>
        /// 新生儿护理记录
        /// </summary>
        NewBabyNurseRecordRec_CP = 283,

        /// <summary>
        /// 产后护理记录
        /// </summary>
        CHHZNurseRecordRec_CP = 284,
        /// <summary>
        /// 妇科护理记录
        /// </summary>
        DCJLNurseRecordRec_CP = 285,

        /// <summary>
        /// 妇科手术护理记录
        /// </summary>
        SJNWKNurseRecordRec_CP = 286,

        #region 三院区,新模板
        //多普勒血管掐闭记录样式
        /// <summary>
        /// 多普勒血管掐闭记录样式
        /// </summary>
        VesselShrinkRecord_3y = 287,
        /// <summary>
        /// 多普勒血管掐闭记录样式(常规)
        /// </summary>
        VesselShrinkRecord_3yCon = 288,

        /// <summary>
        /// 甲状腺手术循证护理记录单(单列)
        /// </summary>
        ThyroidRecord_3y = 289,
        /// <summary>
        /// 甲状腺手术循证护理记录单(常规)
        /// </summary>
        ThyroidRecord_3yCon = 290,

        /// <summary>
        /// 腹主动脉瘤术前循证护理记录(单列)
        /// </summary>
        AbdominalAneurysmRecord_3y = 291,
        /// <summary>
        /// 腹主动脉瘤术前循证护理记录(常规)
        /// </summary>
        AbdominalAneurysmRecord_3yCon = 292,

        /// <summary>
        /// 下肢ASO(三院区)(单列)
        /// </summary>
        LowerExtremityASO_3y = 293,
        /// <summary>
        /// 下肢ASO(三院区)(常规)
        /// </summary>
        LowerExtremityASO_3yCon = 294,

        /// <summary>
        /// 乳腺外科化疗护理记录(单列)
        /// </summary>
        ChemotherapyNurse = 295,
        /// <summary>
        /// 乳腺外科化疗护理记录(常规)
        /// </summary>
        ChemotherapyNurse_Con = 296,

        /// <summary>
        /// 动脉硬化性闭塞症(单列)
        /// </summary>
        Obliterans = 297,
        /// <summary>
        /// 动脉硬化性闭塞症(常规)
        /// </summary>
        Obliterans_Con = 298,
        
        /// <summary>
        /// 乳腺癌占位性病变记录(单列)
        /// </summary>
        MsmmaryglandRecord_3y = 299,
        /// <summary>
        /// 乳腺癌占位性病变记录(常规)
        /// </summary>
        MsmmaryglandRecord_3yCon = 300,

        /// <summary>
        /// 胃肠外科专病记录单(单列)
        /// </summary>
        GastNurse_3y = 301,
        /// <summary>
        /// 胃肠外科专病记录单(常规)
        /// </summary>
        GastNurse_3yCon = 302,
        
        /// <summary>
        /// 曲张静脉记录单(单列)
        /// </summary>
        VaricosityRecord_3y = 303,
        /// <summary>
        /// 曲张静脉记录单(常规)
        /// </summary>
        VaricosityRecord_3yCon = 304,
        
        /// <summary>
        /// 脐疝记录单(单列)
        /// </summary>
        VeinRecord_3y = 305,
        /// <summary>
        /// 脐疝记录单(常规)
        /// </summary>
        VeinRecord_3yCon = 306,
        
        /// <summary>
        /// 痔疮和肛瘘专病护理记录(单列)
        /// </summary>
        User_3y = 307,
        /// <summary>
        /// 痔疮和肛裤专病护理记录(常规)
        /// </summary>
        User_3yCon = 308,

        #endregion
        /// <summary>
        /// 咯血评估表
        /// </summary>
        HemoptysisRecord = 351,
        // 124 Emr.Nurse.Special.Gui 各专科护理记录列表与打印使用的名称
        AnorectalNurseRecord = AnorectalNurseRecordRec_CP,
        clsBreathNurseRecord_VO = BreathNurseRecordRec_CP,
        BreathNurseRecord = BreathNurseRecordRec_CP,
        CHHZNurseInfo = CHHZNurseRecordRec_CP,
        Chemotherapy = ChemotherapyNurse,
        DCJLNurseRecord = DCJLNurseRecordRec_CP,
        FACIALSECCO = FacialSecco,
        GastNurse = GastNurse_3y,
        GastroenterologyNurseRecord = GastroenterologyNurseRecordRec_CP,
        GeneralSurgeryNurseRecord = GeneralSurgeryNurseRecordRec_CP,
        GynecologyNursingRecord = GynecologyNurseRecordRec_CP,
        Nurse_GynecologyNurseRecord = GynecologyNurseRecordRec_CP,
        HematologyDept_Con = HematologyDept,
        NursingRecord = HematologyDept,
        呼吸科护理记录 = HemoptysisRecord,
        MSMMARYGLANDRECORD = MsmmaryglandRecord_3y,
        Special = NeuroLogist,
        NeurologistRecord = NeuroLogist,
        YeSpecialNurseRecord = NewBabyNurseRecordRec_CP,
        NursingNewbornRecord = NewBabyNurseRecordRec_CP,
        NewbornNurseRecord = NewbornNurseRecord_CP,
        NurseSpecialOrthopedicsRecord = OrthopedicsNurseRecordRec_CP,
        OrthopedicsNurseRecord = OrthopedicsNurseRecordRec_CP,
        Nurse_Pediatricsnurse_Record = PaediatricsNurseRecordRec_CP,
        PaediatricNurseRecord = PaediatricsNurseRecordRec_CP,
        RENALMEDICINERECORD = RenalMedicine,
        ORTHOPEDICS_NURSERECORD_DETAIL = SJNWKNurseRecordRec_CP,
        Special_Thoracic_Surgeons = ThoracicSurgeons,
        产妇产后访视记录单 = ThyroidRecord_3y,
        NurseRecord = NurseRecord_Rec,
        JXDYWYHJL = NurseRecord_Rec,
        NurseSpecial = BurnSectionNurseRecord_CP,
        护理记录 = User_3y,
        VaricosityRecord = VaricosityRecord_3y,
        VeinRecord = VeinRecord_3y,
        VesselShrinkRecord = VesselShrinkRecord_3y,
        #endregion
        #endregion
        #endregion
    }
    /// <summary>
    /// 第一个方格的坐标
    /// </summary>
    [Serializable()]
    public enum enmRectangleInfo
    {
        /// <summary>
        /// 第一个方格的Y坐标
        /// </summary>
        TopY = 100,
        /// <summary>
        /// 第一层方格到边框之间的横坐标
        /// </summary>
        LeftX = 40,
        /// <summary>
        /// 右边框的横坐标
        /// </summary>
        RightX = 780,
        /// <summary>
        /// 护理记录单方格之间的间隔
        /// </summary>
        RowStep = 20,
        /// <summary>
        /// 护理记录单方格之间的间隔(日期)
        /// </summary>
        SmallRowStep = 20,
        /// <summary>
        /// 固定列的初始横坐标
        /// </summary>
        ColumnsMark1 = 110,
        /// <summary>
        /// 底部的线需要进行调整
        /// </summary>
        BottomLineShift = 15,
        /// <summary>
        /// 底部的线的纵坐标
        /// </summary>
        BottomY = 1024,
    }
}
