/*
 * Declares the surgical first-record content and its transfer wrapper as plain serializable data.
 * clsFirstSurgeryRecord extends clsTrackRecordContent with two DateTime fields and many strings.
 * Despite their m_str prefix, m_strRecordDate and m_strAuditDate are DateTime values, so they
 * start at DateTime.MinValue rather than as empty text and cannot be null. Every string field
 * starts as string.Empty. clsFirstSurgeryRecord_DataInfo extends clsTransDataInfo with
 * m_objRecordArr and m_objDetailArr, both null until assigned, so readers must check them before
 * indexing. No member has behaviour, and filling and reading the fields is left entirely to
 * callers.
 */
using System;
namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 首次病程记录（外科）的Content
    /// </summary>
    [Serializable]
    public class clsFirstSurgeryRecord : clsTrackRecordContent
    {
        //主任科研主任护士长审核（大项小项）
        public string m_strReview = string.Empty;
        //记录时间
        public DateTime m_strRecordDate;
        //审核时间
        public DateTime m_strAuditDate;
        //文化程度－教育
        public string m_strEducation = string.Empty;
        //宗教信仰
        public string m_strReligion = string.Empty;
        //信息来源
        public string m_strInfoSource = string.Empty;
        //入院方式
        public string m_strInHjalririaMode = string.Empty;
        //陪伴照顾
        public string m_strTakeCare = string.Empty;
        //入院诊断
        public string m_strInHjalririaDiagnosis = string.Empty;
        //过敏史
        public string m_strAllergichistory = string.Empty;
        //过敏史--过敏史
        public string m_strAllergicSource = string.Empty;
        //过敏史--食物过敏
        public string m_strAllergicFood = string.Empty;
        //过敏史--药物过敏
        public string m_strAllergicMedicine = string.Empty;
        //过敏史--其他过敏
        public string m_strAllergicOther = string.Empty;
        //过敏史--过敏反应
        public string m_strAllergicState = string.Empty;
        //诊疗费支付方式
        public string m_strTreatmentCostPay = string.Empty;
        //诊疗费支付方式信息
        public string m_strTreatmentCostPayInfo = string.Empty;
        //沟通意愿--对疾病治疗的了解程度
        public string m_strMeanStateSaid = string.Empty;
        //沟通意愿--应答
        public string m_strMeanStateAnswer = string.Empty;
        //视力--能否看清周围的人
        public string m_strVisionObstacle = string.Empty;
        //视力--眼睑下垂
        public string m_strEyePosition = string.Empty;
        //视力--原因
        public string m_strEyeObstacleReason = string.Empty;
        //视力--其他情况--眼睑下垂
        public string m_strEyeObstacleReasonInfo = string.Empty;
        //听力--有无听力障碍
        public string m_strListenObstacle = string.Empty;
        //听力--耳廓畸形
        public string m_strEarPosition = string.Empty;
        //听力--原因
        public string m_strEarObstacleReason = string.Empty;
        //听力--其他情况
        public string m_strEarObstacleReasonInfo = string.Empty;
        //饮食
        public string m_strDiet = string.Empty;
        //饮食－牙齿情况－有无咀嚼困难
        public string m_strChewDifficulties = string.Empty;
        //饮食－口腔黏膜情况
        public string m_strOralMucosa = string.Empty;
        //饮食－有无吞咽困难
        public string m_strSpitSwallowDifficulties = string.Empty;
        //睡眠
        public string m_strSleep = string.Empty;
        //睡眠－催眠药－催眠药服用情况
        public string m_strSleepMedicine = string.Empty;
        //睡眠－起床后体力是否充沛
        public string m_strGetupFatigue = string.Empty;
        //排泄-排尿型
        public string m_strVoiding = string.Empty;
        //排泄－排尿型－其他
        public string m_strVoidingOther = string.Empty;
        //排泄-排便－几日一行
        public string m_strDefecation1 = string.Empty;
        //排泄-排便-一昼夜多少次
        public string m_strDefecation2 = string.Empty;
        //排泄-排便-粪便特征
        public string m_strDefecationInfo = string.Empty;
        //排泄-排便-其他
        public string m_strDefecationOther = string.Empty;
        //肢体活动能力
        public string m_strLimbsActivity = string.Empty;
        //肢体偏瘫侧
        public string m_strLimbsHemiplegia = string.Empty;
        //肢体活动能力－其他
        public string m_strLimbsOther = string.Empty;
        //自理缺陷量表评分
        public string m_strSelfCareAbility = string.Empty;
        //辅助工具
        public string m_strAids = string.Empty;
        //皮肤情况
        public string m_strSkinSituation = string.Empty;
        //皮肤情况--其他
        public string m_strSkinSituationOther = string.Empty;
        //语言沟通
        public string m_strLanguageCommunication = string.Empty;
        //语言表达-其他情况
        public string m_strLanguageExpression = string.Empty;
        //语言表达-其他情况－其他
        public string m_strLanguageExpressionOther = string.Empty;

        //个人生活嗜好--吸烟
        public string m_strSmoke = string.Empty;
        //个人生活嗜好--吸烟情况
        public string m_strSmokeSituation = string.Empty;
        //个人生活嗜好--喝酒
        public string m_strAlcoholics = string.Empty;
        //个人生活嗜好--喝酒情况
        public string m_strAlcoholicsSituation = string.Empty;
        //个人生活嗜好--其他
        public string m_strLifeSituationOther = string.Empty;
        //个人生活嗜好--其他--姓名
        public string m_strLifeSituationOtherInfo = string.Empty;
        //营养状况
        public string m_strNutritionSituation = string.Empty;
        //心理状况
        public string m_strPsychologicalSituation = string.Empty;
        //伤口情况
        public string m_strWound = string.Empty;
        //伤口情况－伤口部位
        public string m_strWoundPosition = string.Empty;
        //伤口情况－伤口敷料
        public string m_strDressing = string.Empty;
        //伤口情况－其他
        public string m_strDressingOther = string.Empty;
        //有无压疮
        public string m_strMadeAtrophy = string.Empty;
        //有无压疮－压疮部位
        public string m_strMadeAtrophyPosition = string.Empty;
        //有无压疮－压疮分期，分级
        public string m_strMadeAtrophyType = string.Empty;
        //压疮患者的自理程度
        public string m_strPatientSelfCare = string.Empty;
        //皮肤情况－其他情况
        public string m_strMadeAtrophySkinInfo = string.Empty;
        //引流管
        public string m_strDrainageTube = string.Empty;
        //引流管－引流管部位
        public string m_strDrainageTubePosition = string.Empty;
        //引流管－引流管用途
        public string m_strDrainageTubeType = string.Empty;
        //引流管通畅度
        public string m_strDrainageUnobstructed = string.Empty;
        //引流管－引流情况
        public string m_strDrainageSituation = string.Empty;
        //引流管－引流液颜色
        public string m_strDrainageColor = string.Empty;
        //疼痛
        public string m_strPain = string.Empty;
        //疼痛－疼痛部位
        public string m_strPainPosition = string.Empty;
        //疼痛－疼痛持续时间
        public string m_strPainContinued = string.Empty;
        //疼痛－疼痛程度
        public string m_strPainDegree = string.Empty;
        //疼痛－疼痛性质
        public string m_strPainNature = string.Empty;
        //床头急救用物
        public string m_strComplainedSigns = string.Empty;
        //既往史
        public string m_strPastHistory = string.Empty;
        //住院须知告知以下内容
        public string m_strHjalririaizedInform = string.Empty;
        //住院须知告知以下内容－其他
        public string m_strHjalririaizedInformOther = string.Empty;
        //基础护理
        public string m_strBasedCare = string.Empty;
        //专科护理
        public string m_strSpecialistCare = string.Empty;
        //患者安全
        public string m_strPatientSafety = string.Empty;
        //责任护士
        public string m_strResponsibilityNurse = string.Empty;
        //责任护士签名
        public string m_strResponsibilityNurseID = string.Empty;
        //审核人
        public string m_strReviewers = string.Empty;
        //审核人签名
        public string m_strReviewersID = string.Empty;

        //以下三项为在所有打印Param里都缺失的项，为避免打印报错，临时在这里进行赋初始化
        public string m_strNurseEmphasis = string.Empty;
        /// <summary>
        /// Starts as string.Empty like m_strNurseEmphasis, so code that reads it before anything
        /// assigns it can call instance members such as Length, Trim or Replace without a
        /// NullReferenceException, and string.IsNullOrEmpty returns true for it. If a caller or
        /// deserialized data sets it to null, that protection is gone, so code that needs the field
        /// non-null cannot rely on the initializer alone. Removing the initializer would leave the
        /// field null on every new instance and bring the exception back for any reader that
        /// dereferences it.
        /// </summary>
        public string m_strRemindDoctorCare = string.Empty;
        /// <summary>
        /// This is the last of the three fields covered by the comment above, and it has the same
        /// type and the same empty default as the other two. Because the class is [Serializable],
        /// each of the three is written to and read from the serialized form by name. Renaming one
        /// therefore breaks reading records serialized before the rename, even though nothing else
        /// in this class refers to it. As public fields rather than properties, all three can be
        /// set directly by any caller, with no check on the value.
        /// </summary>
        public string m_strRemindFamilyCare = string.Empty;
    }

    /// <summary>
    /// 首次病程记录（外科）的DataInfo
    /// </summary>
    [Serializable]
    public class clsFirstSurgeryRecord_DataInfo : clsTransDataInfo
    {
        //列头信息
        public clsFirstSurgeryRecord[] m_objRecordArr;
        //内容信息
        public clsFirstSurgeryRecord[] m_objDetailArr;
    }
}
