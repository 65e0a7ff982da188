/*
 * Gathers, under PrintInfo-prefixed names, the data for many record types as untyped object
 * arrays, one array per type, plus a time format string. No field has an initializer, so every
 * field starts null. A consumer must treat a null array as no data for that type and cast each
 * element to its real type before using it. The class is [Serializable] with no base type.
 * Serialization reaches into every element, so each object stored in an array must itself be
 * serializable.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    /// <summary>
    /// There is no constructor and there are no members other than fields, so whoever builds an
    /// instance fills it field by field.
    /// </summary>
    [Serializable]
    public class clsInPatientCaseHistory_SetValue
    {
        /// <summary>
        /// Also null by default. The class never reads this field, so any format rule lives with
        /// the code that applies it.
        /// </summary>
        public string m_strRecordTimeFormat;

        /// <summary>
        /// Elements are typed object, so the compiler will not catch a wrong record type being
        /// stored here. A bad cast only fails where the consumer unpacks the element.
        /// </summary>
        public object[] m_objPrintInfo_InPatientCaseHistoryArr;

        /// <summary>
        /// Shares its stem with m_objPrintInfo_InPatientCaseHistoryArr but ends in F2. The two are
        /// separate arrays, and nothing here ties their lengths together.
        /// </summary>
        public object[] m_objPrintInfo_InPatientCaseHistory_F2Arr;

        //病程
        public object[] m_objPrintInfo_SubDiseaseTrackArr;

        //术前谈话
        public object[] m_objPrintInfo_OperationAgreedArr;

        //胃肠镜检查预约单
        public object[] m_objPrintInfo_BUltrasonicCheckOrderArr;

        //术前小结
        public object[] m_objPrintInfo_BeforeOperationSummaryArr;

        //手术记录
        public object[] m_objPrintInfo_OperationRecordDoctorArr;

        //手术记录(麻醉科)
        public object[] m_objPrintInfo_OperationRecordArr;

        //ICU转入记录
        public object[] m_objPrintInfo_PICUShiftInArr;

        //ICU转出记录
        public object[] m_objPrintInfo_PICUShiftOutArr;

        //住院病历首页(住院期间最主要疾病)
        public object[] m_objPrintInfo_InHjalririaMainRecordArr;
        //住院期间病患评估小结(住院期间最主要疾病)
        public object[] m_objPrintInfo_InPatientEvaluateArr;
 
        //三测单
        public object[] m_objPrintInfo_ThreeMeasureRecordArr;

        //新生儿出生记录单
        public object[] m_objPrintInfo_BabyHoodRecordArr;

        //护理记录
        public object[] m_objPrintInfo_GeneralTendRecordArr;

        //首次病程记录
        public object[] m_objPrintInfo_MedicalMainRecordArr;

        //新生儿记录单
        public object[] m_objPrintInfo_BabytakeRecordArr;

        //高级生护理记录单
        public object[] m_objPrintInfo_GeneralTendRecordArrgx;

        //特级护理记录单
        public object[] m_objPrintInfo_SpecialNurseTrackArr;

        //交接班记录本
        public object[] m_objPrintInfo_WatchItemRecordArr;

        //重症监护室护理记录单(2009版)
        public object[] m_objPrintInfo_IntensiveTendMainArr;

        //重症监护室护理记录单(2010版)
        public object[] m_objPrintInfo_ICUIntensiveTendRecordArr;

        //手术护理记录
        public object[] m_objPrintInfo_OperationRecordNurseArr;

        //手术护理物品清点记录单
        public object[] m_objPrintInfo_OperationEquipmentQtyArr;

        //会诊单
        public object[] m_objPrintInfo_ConsultationArr;

        //出院小结
        public object[] m_objPrintInfo_OutHjalririaArr;

        //重症监护治疗表(Intensive Care Unit,ICU)
        public object[] m_objPrintInfo_ICUIntensiveTendArr;

        //临时医嘱单
        public object[] m_objPrintInfo_PhysicianOrder_TempArr;

        //长期医嘱单
        public object[] m_objPrintInfo_PhysicianOrder_LongArr;

        //出院者24小时内死亡记录
        public object[] m_objPrintInfo_EMR_OutHjalririaIn24HoursArr;

        //死亡记录
        public object[] m_objPrintInfo_DeathRecordIn24HoursArr;

        //死亡病例讨论记录
        public object[] m_objPrintInfo_DeathrecordArr;

        //死亡病例讨论记录(01版)
        public object[] m_objPrintInfo_DeathDiscussArr;

        //妇产科病例讨论记录(PDF)
        public object[] m_objPrintInfo_CaseDiscussArr;

        // 普通护理记录(GX)
        public object[] m_objPrintInfo_GeneralNurseRecord_GXArr;
        // 妇产科产妇护理记录(GD)
        public object[] m_objPrintInfo_BadySectLyWomanNurseRecord_GDArr;
        // 妇产科产时新生儿护理记录(GD)
        public object[] m_objPrintInfo_BadySectLyBirthNurseRecord_GDArr;
        // 妇产科新生儿病情记录(GD)
        public object[] m_objPrintInfo_BadyIllnessCricsRecord_GDArr;
        // 重症监护病房出入记录
        public object[] m_objPrintInfo_MainICUBreathArr;
        // 微量血糖监测记录表
        public object[] m_objPrintInfo_MiniBooldSugarChkArr;
        // 监护记录表
        public object[] m_objPrintInfo_ICUNurseRecordArr;
        // 外科重症监护病房记录
        public object[] m_objPrintInfo_SurgeryICUWardshipArr;
        // 内科疾病监护(血液净化／机械通气／血液透析)
        public object[] m_objPrintInfo_CardiovascularTendArr;
        // 静脉特殊药物使用记录
        public object[] m_objPrintInfo_VeinSpecialUseDrugArr;
        // 登记数量
        public object[] m_objPrintInfo_RegisterQuantityArr;
        // 发生/续发事件报告
        public object[] m_objPrintInfo_FangSheArr;
        // 住院患者的LIS检测记录
        public object[] m_objPrintInfo_InPatientLisArr;
        // 多科联合会诊记录单
        public object[] m_objPrintInfo_GYManyConsultationRecordArr;
        // 妇产科手术前讨论记录
        public object[] m_objPrintInfo_GYBeforeOperationDiscussArr;
        //紧急呼救记录表
        public object[] m_objPrintInfo_EmergencyCallArr;

        // 第一次病程记录(精神科)
        public object[] m_objPrintInfo_BloodAcadInHjalririaCaseHistoryOneArr;

        // 出院记录(精神科)
        public object[] m_objPrintInfo_CaseHistorySummaryArr;

        //产妇护理记录
        public object[] m_objPrintInfo_ChildbearingRecordArr;
        /// <summary>
        /// The fields from here to the end follow the same rules as those above: each is null until
        /// assigned, and its elements are typed object and must be cast on read.
        /// </summary>
        public object[] m_objPrintInfo_GynecologyCaseHisArr;
        public object[] m_objPrintInfo_IMR_BreathArr;
        public object[] m_objPrintInfo_IMR_BurnSuergeryArr;
        public object[] m_objPrintInfo_IMR_CardiovascularArr;
        public object[] m_objPrintInfo_IMR_CataractSuffererApproveArr;
        public object[] m_objPrintInfo_IMR_CesareanRecordArr;
        public object[] m_objPrintInfo_IMR_ChestSurgery_IArr;
        public object[] m_objPrintInfo_IMR_ChestSurgery_IIArr;
        public object[] m_objPrintInfo_IMR_ChestSurgery_IIIArr;
        public object[] m_objPrintInfo_IMR_childbirthArr;
        public object[] m_objPrintInfo_IMR_ChildbirthTransitSectionArr;
        public object[] m_objPrintInfo_IMR_DiabetesHjalririaArr;
        public object[] m_objPrintInfo_IMR_EmergencyCallWoundArr;
        public object[] m_objPrintInfo_IMR_ForpecsRecordArr;
        /// <summary>
        /// The three GestationMisbirth arrays, like the three ChestSurgery arrays above, are
        /// independent fields. Nothing here merges or orders them.
        /// </summary>
        public object[] m_objPrintInfo_IMR_GestationMisbirth_1Arr;
        public object[] m_objPrintInfo_IMR_GestationMisbirth_2Arr;
        public object[] m_objPrintInfo_IMR_GestationMisbirth_3Arr;
        public object[] m_objPrintInfo_IMR_GynecologyArr;
        public object[] m_objPrintInfo_IMR_HeartHjalririaRecordArr;
        public object[] m_objPrintInfo_IMR_HerbalismArr;
        public object[] m_objPrintInfo_IMR_Herbalist_WesternArr;
        public object[] m_objPrintInfo_IMR_MedcineMiscarryRecordArr;
        public object[] m_objPrintInfo_IMR_NeonatalArr;
        public object[] m_objPrintInfo_IMR_NeuromedicineArr;
        public object[] m_objPrintInfo_IMR_NeurosurgeryArr;
        public object[] m_objPrintInfo_IMR_NewChildArr;
        public object[] m_objPrintInfo_IMR_ObstetricArr;
        public object[] m_objPrintInfo_IMR_Obstetric_CriterionArr;
        public object[] m_objPrintInfo_IMR_OperateManageRecordArr;
        public object[] m_objPrintInfo_IMR_OphthalmologyArr;
        public object[] m_objPrintInfo_IMR_OrthopaedicsSuffererAprroveArr;
        public object[] m_objPrintInfo_IMR_PaediatricsArr;
        public object[] m_objPrintInfo_IMR_Paediatrics01Arr;
        /// <summary>
        /// Unlike its neighbours this name has no Arr suffix, yet it is the same object[] type. Use
        /// the name as written when reading or assigning it.
        /// </summary>
        public object[] m_objPrintInfo_IMR_Paediatrics_3Y;
        public object[] m_objPrintInfo_IMR_PalaceBirthControlLaySkillArr;
        public object[] m_objPrintInfo_IMR_PrePostOperateSeeArr;
        public object[] m_objPrintInfo_IMR_RheumatismImmunityArr;
        public object[] m_objPrintInfo_IMR_StoIntesChirurgerylArr;
        public object[] m_objPrintInfo_IMR_WombBirthControlRecordArr;
        public object[] m_objPrintInfo_KidneyMedicineBeInHjalririaArr;
        public object[] m_objPrintInfo_ManpowerAbortionArr;
        public object[] m_objPrintInfo_ObstetricCaseHisArr;
        /// <summary>
        /// This field and those after it break the alphabetical run of the IMR block above. Nothing
        /// here depends on field position, so new fields can go anywhere.
        /// </summary>
        public object[] m_objPrintInfo_IMR_CerebrovascularArr;
        public object[] m_objPrintInfo_IMR_NerveSystemArr;
        public object[] m_objPrintInfo_IMR_NasopharyngelCarcinomaArr;
        public object[] m_objPrintInfo_IMR_IllnessHistoryRecordArr;
        public object[] m_objPrintInfo_EMR_PullDeliverRecordArr;
        public object[] m_objPrintInfo_IMR_ManpowerAbortionRecordArr;
        public object[] m_objPrintInfo_IMR_InducedLaborRecordArr;
        /// <summary>
        /// Shares its AYQBabyAssessment stem with clsAYQBabyAssessmentContent, but the array is
        /// object[]. The element type is whatever the filling code stores, so check the runtime
        /// type before casting.
        /// </summary>
        public object[] m_objPrintInfo_AYQBabyAssessmentRecordArr;
        public object[] m_objPrintInfo_OXTIntravenousDripArr;
        /// <summary>
        /// Record types are listed one per field, so supporting another type here means declaring
        /// another object[] field. Nothing in the class enumerates the arrays.
        /// </summary>
        public object[] m_objPrintInfo_WaitLayRecord_AcadArr; //病例末页 精神科
    }
}
