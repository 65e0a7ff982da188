/*
 * Defines the enums shared by this value-object library: operation result codes, an item edit
 * state, the large set of record and document type codes, case-history form types, and common-use
 * base-data categories. Every member carries an explicit integer, so the number defines a member
 * and reordering the lines changes nothing. Several enmDiseaseTrackType members are written as
 * another member's name, which makes them aliases that hold the same integer. All five enums are
 * marked Serializable.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
	/// <summary>
	/// 共用的枚举类
	/// </summary>
	[Serializable]
	public enum enmOperationResult
	{
		/// <summary>
		/// DB_Succeed is the only positive member, so testing for 1, or for a result greater than
		/// zero, separates success from every failure code listed here.
		/// </summary>
		DB_Succeed=1,
		/// <summary>
		/// Zero is also the default of the enum type, so a result field or variable that was never
		/// assigned reads as DB_Fail, not as success.
		/// </summary>
		DB_Fail=0,
		/// <summary>
		/// Parameter_Error is -1 and the specific failures step down by ten: -10 existing record,
		/// -20 already deleted, -30 already modified, -40 no permission. Each number is distinct,
		/// so a switch can give each one its own case.
		/// </summary>
		Parameter_Error=-1,
		Record_Already_Exist=-10,
		Record_Already_Delete=-20,
		Record_Already_Modify=-30,
		Not_permission=-40,
	}


	

	[Serializable]
	public enum EnmItemTextStatus
	{
		/// <summary>
		/// The states run from 1 to 4 with no member at 0. default(EnmItemTextStatus), the value of
		/// an unassigned field, is therefore 0, which matches no named state and for which
		/// Enum.IsDefined returns false.
		/// </summary>
		NONE=1,
		NEW=2,
		MODIFY=3,
		DELETE=4
	}

	
	/// <summary>
	/// 病况，文书的类型。
	/// </summary>
	[Serializable]
	public enum enmDiseaseTrackType
	{
		/// <summary>
		/// Zero is this enum's default, so an unassigned record type reads as GeneralDisease.
		/// Members are not declared in numeric order (the next member is 21, then 2), and
		/// Enum.GetValues returns them sorted by value, so anything built from it does not follow
		/// this listing.
		/// </summary>
		GeneralDisease					= 0,			// 普通病程
		Consultation				= 21,		// 会诊记录
		IntensiveTend			= 2,		// 重症监护记录
		WatchItem				= 3,		// 病危、病重抢救记录
		GeneralNurseRecord		= 4,		// 一般护理记录
		HandOver				= 5,		// 交班记录
		TakeOver				= 6,		// 接班记录
		Convey					= 7,		// 护理转送记录
		TurnIn					= 8,		// 入院护理记录
		DiseaseSummary			= 9,		// 病程小结-出院小结
		AfterOperation			= 10,		// 护理术后记录
        CheckRoom               = 11,       // 检查室护理纪录
		BeforeOperationDiscuss  = 12,       // 术前讨论记录
        CaseDiscuss			    = 13,		// 病例讨论记录
		Dead					= 14,		// 死亡病例讨论记录（同病例讨论记录
		OutHjalriria				= 27,       // No Use,Not Recorded

        /// <summary>
        /// 1027 is the largest value in the enum, so any table or array indexed by record type
        /// needs more than 1027 slots to hold it.
        /// </summary>
        WithdrawalBed = 1027,     // 抽水撤床记录
        /// <summary>
        /// These members fill 273 to 276, the gap between outhosconfirm (272) and NurseRecord
        /// (277), both declared much further down. Before adding a member, search the whole enum
        /// for the chosen number, not just the end of the list.
        /// </summary>
        MedicationConsent = 273,     // 用药告知记录
        BuildBed = 274,     // 备床记录
		TouringRecord			= 275,		// 巡视记录
        Evaluation				= 276,		// 转科评估记录
        /// <summary>
        /// DeadCaseDiscuss (16), Dead (14) and DeathCaseDiscuss (58) are three separate values, so
        /// code matching one of them does not match the others.
        /// </summary>
        DeadCaseDiscuss         = 16,       // 死亡病例讨论记录
		Save					= 17,		// 抢救记录
		ICUIntensiveTend		= 18,		// 重症监护（术后记录
		AnaesthesiaPlan			= 19,		// 麻醉计划
		AnaesthesiaConfirm		= 20,		// 麻醉确认
        OperationRequisition    = 25,       // 手术申请单
        AnaCollection           = 22,       // 麻醉统计
        PCARegister             = 23,       // 自控镇痛数据登记表
        ICUBreath               = 24,       // 呼吸机登记表

        FirstIllnessNote        = 48,       // 首次病程
		Death					= 57,		// 死亡记录
		DeathCaseDiscuss		= 58,		// 死亡病例讨论
		IntensiveTend_FC		= 59,		// 重症监护
		/// <summary>
		/// IntensiveTend_FCCon is 106, not next to IntensiveTend_FC at 59, so here a content code
		/// cannot be derived by adding one to its main code.
		/// </summary>
		IntensiveTend_FCCon		= 106,		// 重症监护
		GeneralNurseRecord_GX	= 84,		// 普通护理
		ICUNurseRecord_GX		= 85,		// ICU护理
		NewBabyInRoomRecord		= 81,		// 新生儿出室
		IntensiveTendRecord_GX  = 82,       // 重症监护记录
		CardiovascularTend_GX   = 83,       // 心血管重症护理(冠心病)
		WaitLayRecord_Acad                = 90,       // 待分娩记录
        SURGERYICUWARDSHIP      = 92,       // 外科ICU病房护理记录
		PostPartum_Acad			= 91,		// 产后记录
		HurryVeinRecord				= 95,			// 急诊记录
		QuickeningTutelar_Acad              = 96,		// 速娩孕妇的护理记录
		PostartumSeeRecord			= 97,		// 产后访视记录
		FirstIllnessNote_ZY			= 98,		// 首次病程
		GeneralNurseRecord_GXCon		= 104,		// 科室普通护理
		IntensiveTendRecord_GXCon		= 105,		// 科室重症护理
		VeinSpecialUseDrug              = 120,      //静脉用药特殊使用药品申请表
		RegisterQuantity_VO             = 125,      //器械缝针数量不符清点记录
        OutHjalririaIn24Hours            = 114,      // 24小时随访记录
        DeathHjalririaIn24Hours          = 115,      // 24小时随访记录
        OPInstrumentQty                 = 126,      // 动态栏位

        EMR_OPNurseRecord               = 128,      // 动态栏位
        NerveSystem                     = 130,      // 神经系统Nerve
        EMR_PullDeliverRecord           = 131,      // 导引分娩
        EMR_CesareanRecord              = 133,      // 剖腹产手术
		EMR_SummaryBeforeOP				= 134,		// 术前小结
		ICUNurseRecord					= 135,		// ICU护理记录单
        EMR_WAITLAYRECORD_GX            = 156,      // 待产记录
        EMR_OXTIntravenousDrip          = 157,      // 催产素静脉滴注记录单
		EMR_VaginalExamination			= 159,		// 阴道检查记录单
		EMR_IntakeAndOutputVolume		= 160,		// 入量记录单
		EMR_IntakeAndOutputVolumeSum	= 161,		// 入量记录单
		EMR_MicroBooldSugarCheck		= 162,		// 床边血糖
		LargeConsultation				= 163,		// 多科会诊
		ICUNurseStatistics				= 164,		// ICU护理统计
		FirstIllnessNote_F2				= 165,		// 首次病程F2
		/// <summary>
		/// Each suffix in these groups has its own value: _CS 166, _CSRec 167, _CSCon 168. The next
		/// group orders them _CS 169, _CSCon 170, _CSRec 171, so look up each suffix instead of
		/// computing it from an offset.
		/// </summary>
		GeneralNurseRecord_CS			= 166,		// 普通护理CS
		GeneralNurseRecord_CSRec		= 167,		// 普通护理CSRec
		GeneralNurseRecord_CSCon		= 168,		// 普通护理CSCon
		NewBorthBabyGeneralNurseRecord_CS = 169,	// 取新生儿普通护理CS
		NewBorthBabyGeneralNurseRecord_CSCon = 170,	// 取新生儿普通护理CSCon
		NewBorthBabyGeneralNurseRecord_CSRec = 171,	// 取新生儿普通护理CSRec
		IntensivetendRecord_CS			= 172,		// 重症监护本包CS
		IntensivetendRecord_CSRec		= 173,		// 重症监护本包CSRec
		IntensivetendRecord_CSCon		= 177,		// 重症监护CSCon
		GeneralNurseRecordWK_CS			= 174,		// 本包普通护理CS
		GeneralNurseRecordWK_CSCon		= 175,		// 本包普通护理CSCon
		GeneralNurseRecordWK_CSRec		= 176,		// 本包普通护理CSRec
		FetalCustodialRecord			= 177,		// 胎儿宫内监护记录
		IntensiveTendMain_CSWK			= 178,		// 重症监护主要Main
		IntensiveTendMain_CSWKCon		= 179,		// 重症监护主要Main
		IntensiveTendMain_CSWKRec		= 180,		// 重症监护主要Main
		GeneralNurseRecord_DGCS			= 181,		// 妇科普通护理
		GeneralNurseRecord_DGCSRec		= 182,		// 妇科普通护理
		GeneralNurseRecord_DGCSCon		= 183,		// 妇科普通护理
		GeneralNurseRecord_ObstetricNewChild = 184,	// 产科新生儿护理
		GeneralNurseRecord_ObstetricNewChildCon = 185,	// 产科新生儿护理
		GeneralNurseRecord_ObstetricNewChildRec = 186,  //产科新生儿护理
		AYQBabyAssessmentRecord				= 187,      // 新生儿评估单
		AYQBabyAssessmentRecordRec				= 188,     // 新生儿评估单
        frmBloodCleanseRecord				= 189,    // 血液净化疗法治疗单
		SubDiseaseTrack				= 190,    // 辅助科室病程
		EMR_IntBloodSugarWatch				= 191,		// 新生儿病房血糖监测单
		EMR_GestationDiabetesCure			= 192,    // 妊娠糖尿病分娩及治疗单
		frmBeforeOperationSummary_solreto	= 193,    // 三院手术病例术前小结
		frmChildInpatienteValuate			= 194,    // 3岁儿童住院病情评估表
		/// <summary>
		/// GENERALINPATIENTVALUATE is written as frmChildInpatienteValuate, so both names hold 194
		/// and compare equal. Enum.ToString on 194 may print either name.
		/// </summary>
		GENERALINPATIENTVALUATE = frmChildInpatienteValuate,    // 儿科住院病人入院评估(122 的名称)
		frmEmergencyCaseHistory				= 195,    // 急诊就诊病史
		frmNurseFileEaluation				= 196,    // 护理资料评估单表
		frmSubSpecialNurseRecord			= 197,    // 辅助科室专科护理记录
		frmSkinStationFollow				= 198,    // 皮肤空场随访记录表
		SkinStationFollow = frmSkinStationFollow,    // 皮肤情况跟踪表(123 的名称)
		frmEMR_MicroBooldSugarDetect		= 199,    // 床边血糖检测表
		frmPatientTumEaluation = 200,		// 患者情绪评估记录单
		PatientTumEaluation = frmPatientTumEaluation,    // 患者情绪评估记录单(122 的名称)
		frmIntensiveTend_solreto       = 201,		// 3院重症监护记录
		EMR_OperationRecord_3Y       = 202,	    // 3院术后评估记录
		frmMaternityInPEvaluate      = 203,		// 产房护理入室评估单
		BadySectLyWomanNurseRecord_GD    = 204, // 产妇护理记录单
		AnaCheckRoom    = 205, // 产妇护理记录单
		BadySectLyBirthNurseRecord_GD    = 206, // 新生护理记录单
		frmBadyHealthAdjEaluation    = 207, // 出院健康教育评估
		frmChemotherapyRecord    = 208, // 呼吸内科化学治疗
		babyTakecare = 209,/*新生儿入室记录2015-08-17*/
		/// <summary>
		/// LyBirthBabyCare holds the same 209 as babyTakecare, so it is an alias, not a new record
		/// type.
		/// </summary>
		LyBirthBabyCare = babyTakecare,    // 爱婴区产妇护理记录表 BABYTAKECARERECORD_GY(121 的名称)
		waitlay = 210,/*待产记录*/
		BadyIllnessCricsRecord_GD = 211,/*月子防疾记录*/
		BreastMilkFeeding = 212,/*手术病例*/
		SaveGy = 213,/* 抢救记录(护理记录单) */
		breedafter = 214,/*产后记录单*/
		AntePartumRredeliveryRecord	= 215,			// 产前产后统计
		ObsterNurseRecord		= 216,			// 护理记录单（产科）
		GynecoNurseRecord		= 217,			// 护理记录单(妇科)
		FirstObstertricaldept				= 218,			// 产科病程
		FirstGynecopathyDept				= 219,			// 妇科病程
		NewChild_BorthRecord			= 220,			// 新生儿出生记录（产科）
		HeadChildBirthScoring		= 221,			// 产科新生儿出生记录单—Apgar评分法
		DiseasecauseDiagnoserecord    = 222, // 新生儿疾病诊断
		NewChild_BorthRecord_GY			= 223,			// 新生儿出生记录（产科）tab格式
		ChildBirthRecord_GY		= 224,    // 分娩记录
		ChildBirthRecord        = 225, //分娩记录
		PaediatricsNurseRecord_CP = 226, // 小儿外科护理记录
		BreathNurseRecord_CP = 227, // 呼吸内科护理记录
		CaseDiscuss_gy = 228, // 病例讨论（妇科病房）
		OrthopedicsNurseRecord_CP = 229, // 骨科护理记录
		GynecologyNurseRecord_CP = 230, // 妇科护理记录
		ConsultationCP = 231, // 三级会诊表

		AnorectalNurseRecord_CP = 232, // 肛肠科护理记录
		UrologyNurseRecord_CP = 233, // 泌尿外科护理记录
		GeneralSurgeryNurseRecord_CP = 234, // 普外科护理记录
		GastroenterologyNurseRecord_CP = 235, // 消化内科护理记录
		GestationMisbirthsthree_CS   = 236, // 流产记录
		BurnSectionNurseRecord_CP = 237, // 烧伤科专科护理
		NewbornNurseRecord_CP = 238, // 新生儿科护理记录
		MedicalRatingRecord            = 239,  // 医疗级别定期评估记录
		HandOver_gy						=  240,// 交班记录（妇科）
		NurseRecord_YX			= 241,			//耳鼻喉护理记录
		PhysicalSignToursheet			= 242,			//生命体征巡回表格
		GYBeforeOperationDiscuss			= 243,			// 术前讨论记录
		GYCreditRecord						= 244,           // 授权书
		GYManyConsultationRecord			= 245,          // 多科会诊
		GYOperationPlan						= 246,  //手术计划
		OBSERVATION						= 247, //绒毛膜取样观察记录
		EndometriosisRecord				= 248,  //子宫内膜异位症及腺肌症高频超声检查记录
		EndocrineDivision				= 249, //日常护理记录单(内分泌科)
		RenalMedicine				= 250, //日常护理记录单（肾内科）
		HandSurgery				= 251,      //日常护理记录单（手外科）
		FacialSecco				= 252,      // 日常护理记录单（面肩痉挛）
		NeuroLogist				= 253,      // 日常护理记录单（神经外科）
	    SingleRoom				= 254,      // 日常护理记录单（乳腺单间）
		PostpartumArea				= 255,      // 日常护理记录单（产后病区）
		Cardiovascular				= 256,      // 日常护理记录单（心血管）
		HematologyDept				= 257,      // 日常护理记录单（血液内科）
		ThoracicSurgeons			= 258,      // 日常护理记录单（胸外科）
		iductSystem				= 259,      // 日常护理记录单（输导系统）
		Endometrium			= 260,      // 日常护理记录单（子宫内膜异位症及腺肌症病区）
		ChemotherapyPatients			= 261,      // 日常护理记录单（生育合并化疗病区）
		TheGroinHernia			= 262,      // 日常护理记录单（腹股沟疝病区）
		/// <summary>
		/// 263 is also the value of the BLANK, BLANKRECORD and EnterOutPatientInHjalriria aliases
		/// at the end of the enum.
		/// </summary>
		NursingWritingBlank		= 263, //护理文书空白
		ThyroidSurgery		= 264, //甲状腺手术
		BreastCancerArt = 265,//乳腺癌专科治疗
		GastrointestinalSurgery = 266,//胃肠外科手术
		LowerLimbVein = 267, //下肢静脉曲张手术
		HypertensionNursing = 268,//高血压护理记录单
		CoronaryHeartNursing = 269,//冠心病护理记录单
		NursingIntervention = 270,//护理干预记录单
		HemorrhoidsAnus = 271,//肛肠护理记录
		outhosconfirm = 272,//出院指导记录
        NurseRecord = 277,
        NurseRecord_Con = 278,
        frmIntensiveTend_obdatix = 279,
        NurseRecord_obdatix = 280,
        NurseRecord_Con_obdatix = 281,
        FirstSurgeryRecord      = 282,//头颈外科护理记录单
        NewBabyNurseRecord_CP = 283, // 新生儿科护理记录
        CHHZNurseRecord_CP = 284, // 护理记录
        DCJLNurseRecord_CP = 285, // 大肠肛肠科护理记录
        SJNWKNurseRecord_CP = 286, // 神经内外科护理记录
        /// <summary>
        /// From here to User_3yCon every main code is odd and its Con partner is the next integer.
        /// For example, ThyroidRecord_3y is 289 and ThyroidRecord_3yCon is 290, and
        /// ChemotherapyNurse is 295 and ChemotherapyNurse_Con is 296.
        /// </summary>
        VesselShrinkRecord_3y               = 287,      // 血管狭窄（3y）
        VesselShrinkRecord_3yCon            = 288,      // 血管狭窄内容（3y）
        ThyroidRecord_3y                    = 289,      // 甲状腺（3y）
		ThyroidRecord_3yCon                 = 290,      // 甲状腺内容（3y）
		AbdominalAneurysmRecord_3y          = 291,      // 腹股沟疝（3y）
		AbdominalAneurysmRecord_3yCon       = 292,      // 腹股沟疝内容（3y）
		LowerExtremityASO_3y                = 293,      // 下肢动脉闭塞（3y）
		LowerExtremityASO_3yCon             = 294,      // 下肢动脉闭塞内容（3y）
		ChemotherapyNurse					= 295,      // 化疗护理记录单
		ChemotherapyNurse_Con				= 296,      // 化疗护理记录单内容
		Obliterans					        = 297,      // 闭塞性动脉（3y）
		Obliterans_Con				        = 298,      // 闭塞性动脉内容（3y）
		MsmmaryglandRecord_3y  				= 299,      // 乳腺（3y）
		MsmmaryglandRecord_3yCon			= 300,      // 乳腺内容（3y）
		GastNurse_3y  				        = 301,      // 胃肠外科（3y）
		GastNurse_3y_Con			        = 302,      // 胃肠外科内容（3y）
		VaricosityRecord_3y  				= 303,      // 静脉曲张（3y）
		VaricosityRecord_3yCon			    = 304,      // 静脉曲张内容（3y）
		VeinRecord_3y  						= 305,      // 静脉生殖合并化疗（3y）
		VeinRecord_3yCon					= 306,      // 静脉生殖合并化疗内容（3y）
		User_3y								= 307,      // 服1（3y）
		User_3yCon							= 308,      // 服1内容（3y）
        /// <summary>
        /// 351 leaves 309 to 350 unused by any member of this enum.
        /// </summary>
        HemoptysisRecord                    = 351,      // 咯血护理记录
        // 124 Emr.Nurse.Special.Gui 各专科护理记录窗体使用的名称(与其 enmRecordsType 同值, 使列表与记录窗体存取同一类记录)
        AbdominalAneurysmRecord_CSRJL = AbdominalAneurysmRecord_3y,
        /// <summary>
        /// Every member from here on assigns an existing member, so no new integers appear.
        /// Enum.GetValues returns a shared value once per name (232 appears twice), and
        /// Enum.ToString on it may print either name, so compare values rather than names.
        /// </summary>
        AnorectalNurseRecord = AnorectalNurseRecord_CP,
        clsBreathNurseRecord_VO = BreathNurseRecord_CP,
        CHHZNurseInfo = CHHZNurseRecord_CP,
        ChemotherapyNursingRecord = ChemotherapyNurse,
        DCJLNurseRecord = DCJLNurseRecord_CP,
        FACIALSECCO = FacialSecco,
        GastNurse = GastNurse_3y,
        GastroenterologyNurseRecord = GastroenterologyNurseRecord_CP,
        GeneralSurgeryNurseRecord = GeneralSurgeryNurseRecord_CP,
        GynecologyNursingRecord = GynecologyNurseRecord_CP,
        /// <summary>
        /// HematologyDept_Con equals HematologyDept (257) itself, not a separate content code.
        /// </summary>
        HematologyDept_Con = HematologyDept,
        /// <summary>
        /// C# accepts Chinese identifiers. This member and the other Chinese-named ones below are
        /// ordinary aliases, and this one holds 351.
        /// </summary>
        呼吸科护理记录 = HemoptysisRecord,
        MSMMARYGLANDRECORD = MsmmaryglandRecord_3y,
        Special = NeuroLogist,
        YeSpecialNurseRecord = NewBabyNurseRecord_CP,
        NewbornNurseRecord = NewbornNurseRecord_CP,
        /// <summary>
        /// ConObliterans points at the content code Obliterans_Con (298), while most aliases here
        /// point at a main code.
        /// </summary>
        ConObliterans = Obliterans_Con,
        NurseSpecialOrthopedicsRecord = OrthopedicsNurseRecord_CP,
        Nurse_Pediatricsnurse_Record = PaediatricsNurseRecord_CP,
        RENALMEDICINERECORD = RenalMedicine,
        /// <summary>
        /// ORTHOPEDICS_NURSERECORD_DETAIL holds 286, the value of SJNWKNurseRecord_CP. The
        /// orthopedics code 229 is reached through NurseSpecialOrthopedicsRecord above.
        /// </summary>
        ORTHOPEDICS_NURSERECORD_DETAIL = SJNWKNurseRecord_CP,
        产妇产后访视记录单 = ThyroidRecord_3y,
        护理记录 = User_3y,
        /// <summary>
        /// 护理记录 and UserConsent both hold 307, the value of User_3y, so that code has three names.
        /// </summary>
        UserConsent = User_3y,
        VaricosityRecord = VaricosityRecord_3y,
        VeinRecord = VeinRecord_3y,
        VesselShrinkRecord = VesselShrinkRecord_3y,
        // 列表中空白记录/入出院标记行的类型(护理文书空白)
        BLANK = NursingWritingBlank,
        /// <summary>
        /// BLANK, BLANKRECORD and EnterOutPatientInHjalriria all hold 263. A switch statement
        /// therefore cannot list two of them as separate case labels, because the compiler rejects
        /// the duplicate case value.
        /// </summary>
        BLANKRECORD = NursingWritingBlank,
        EnterOutPatientInHjalriria = NursingWritingBlank,
    }
	
	/// <summary>
	/// 专科记录的类型。界面的ClassEnum.cs也有这个枚举值
	/// </summary>
	[Serializable]
	public enum enmBaseCaseHistoryTypeInfo
	{
		/// <summary>
		/// Zero is this enum's default, so an unassigned case-history type reads as
		/// InPatientCaseHistory.
		/// </summary>
		InPatientCaseHistory = 0,
		InPatientCaseHistory_cp=1,
		InPatientCaseHistory_EyeSZ=2,
		InPatientCaseHiseye=3,
		/// <summary>
		/// The modify variant of InPatientCaseHistory is 4, not 1. From NewBabyInRoomRecord on,
		/// each _Modify member is its base plus one, such as 5 and 6 or 11 and 12.
		/// </summary>
		InPatientCaseHistory_Modify=4,
		NewBabyInRoomRecord=5,
		NewBabyInRoomRecord_Modify=6,
		RegisterQuantity_VO= 7,
		RegisterQuantity_VO_Modify = 8,
		AYQBabyAssessmentRecord = 9,
		AYQBabyAssessmentRecord_Modify =10,
		BrothRecords_F2=11,
		BrothRecords_F2_Modify=12,
		/// <summary>
		/// 13 has no _Modify partner in this enum, and 14 is the next unused value.
		/// </summary>
		GestationMisbirthsthreeRec_CS=13,
	}

    /// <summary>
    /// 基础数据WS 枚举
    /// </summary>
    [Serializable]
    public enum enmCommonUseValue
    {
        /// <summary>
        /// Zero is the default, so an unassigned category reads as Allergen. Values run without
        /// gaps from 0 to 64.
        /// </summary>
        Allergen = 0,//过敏源
        Symptom = 1,//病征
        Operation=2,//手术
        BreathSound=3,
        Consciousness=4,
        Direction=5,
        Skin=6,
        ObserveSelect=7,
        Anaesthesia_Effect = 8,
        Anaesthesia_Plane = 9,
        Operation_BodyStat = 10,
        Operation_KeepDrug = 11,
        Operation_KeepLiquid = 12,
        AnaPlan_Remark = 13,
        AnaWork_InMethod = 14,
        AnaWork_LiquidAbsorb = 15,
        AnaWork_ReDrawOut = 16,
        AnaWork_Tactility = 17,
        AnaWork_ResistanceDisappear = 18,
        AnaWork_AirTest = 19,
        AnaWork_InjectResistance = 20,
        AnaWork_CanalWay = 21,
        AnaWork_ReturnLiquid = 22,
        AnaWork_OperatingFeedBack = 23,
        AnaWork_Inducement = 24,
        AnaWatch = 25,
        ReflectLeft = 26,
        ReflectRight = 27,
        DrugName = 28,
        StomachPipe = 29,
        StomachProperty = 30,
        InOralType = 31,
        InOral = 32,
        InOralProperty = 33,
        PeeProperty = 34,
        DefecateProperty = 35,
        LeadPipe=36,
        LeadProperty=37,
        Power=38,
        SputumProperty=39,
        MachineMode=40,
        InLength=41,
        GasbagPres=42,
        ThreeMeasure_SkinTestMedicine = 43,
        ThreeMeasure_OtherItem = 44,
        ThreeMeasure_OtherUnit = 45,
        BabyHood_OtherUnit = 46,
        InPatientCaseHistory_Representor = 47,
        InPatientCaseHistory_Credibility = 48,
        //住院护理评估单_入院评估
        frmInPatientEvaluate_PhlegmColor = 49,
        frmInPatientEvaluate_DejectaCharacter = 50,
        frmInPatientEvaluate_HowMuchWeight = 51,
        frmInPatientEvaluate_Alwayslanguage = 52,
        //术前访视
        frmOperationRecordDoctor_OperationName = 53,
        frmOperationRecordDoctor_UseDrugLastNight = 54,
        frmOperationRecordDoctor_UseDragOnDay = 55,
        frmOperationRecordDoctor_CategoryDosage = 56,
        frmOperationRecordDoctor_OutFlow = 57,
        // 会议协商地点
        ConferenceAddress = 58,
        // 住院护理评估单_入院评估补充

        frmInPatientEvaluate_StomachColor = 59,
        frmInPatientEvaluate_StomachCharacter = 60,
        frmInPatientEvaluate_ParalysisPart = 61,
        frmInPatientEvaluate_AssistantSleepModel = 62,
        frmInPatientEvaluate_AchePart = 63,
        /// <summary>
        /// 64 is the highest value, and 65 is the next number not used by this enum.
        /// </summary>
        frmInPatientEvaluate_FreakOutMedicines = 64,


    }
}
