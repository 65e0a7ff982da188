namespace jalmeDor.Emr.Nurse.Special.Gui
{
    using jalmeDor.Emr.ValueObject;

    /// <summary>
    /// 腹主动脉瘤护理记录单 - 单条记录的新增/修改窗体(由 frmAbdominalAneurysmRecord 以对话框打开; 记录对象 clsAbdominalAneurysmRecord_VO)
    /// </summary>
    public class frmAbdominalAneurysmRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmAbdominalAneurysmRecord_Con(string p_strCustomColumn1, string p_strCustomColumn2, string p_strCustomColumn3)
            : base("腹主动脉瘤护理记录单", typeof(clsAbdominalAneurysmRecord_VO), (enmDiseaseTrackType)(int)((enmRecordsType)enmDiseaseTrackType.AbdominalAneurysmRecord_CSRJL), new string[][] {
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "输血", "m_strTNBLOOD_VCHR", "m_strTNBLOOD_XML", "m_strTNBLOOD_RIGHT" },
                new string[] { "输液", "m_strTNIQUID_VCHR", "m_strTNIQUID_XML", "m_strTNIQUID_RIGHT" },
                new string[] { "口服", "m_strORAL_VCHR", "m_strORAL_XML", "m_strORAL_RIGHT" },
                new string[] { "尿管", "m_strURINE_VCHR", "m_strURINE_XML", "m_strURINE_RIGHT" },
                new string[] { "大便", "m_strSHIT_VCHR", "m_strSHIT_XML", "m_strSHIT_RIGHT" },
                new string[] { "自定义出量1", "m_strOUTCUSTOM1_VCHR", "m_strOUTCUSTOM1_XML", "m_strOUTCUSTOM1_RIGHT" },
                new string[] { "腹痛", "m_strAbdominalPain_VCHR", "m_strAbdominalPain_XML", "m_strAbdominalPain_RIGHT" },
                new string[] { "腹胀", "m_strAbdominalDistension_VCHR", "m_strAbdominalDistension_XML", "m_strAbdominalDistension_RIGHT" },
                new string[] { "足背动脉搏动", "m_strDorsalisPedisPulse_VCHR", "m_strDorsalisPedisPulse_XML", "m_strDorsalisPedisPulse_RIGHT" },
                new string[] { "双下肢皮肤温度", "m_strLimbTemperature_VCHR", "m_strLimbTemperature_XML", "m_strLimbTemperature_RIGHT" },
                new string[] { "穿刺口敷料", "m_strDRESSING_VCHR", "m_strDRESSING_XML", "m_strDRESSING_RIGHT" },
                new string[] { "吸氧升/分", "m_strOxygen_VCHR", "m_strOxygen_XML", "m_strOxygen_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" }
            }, new string[] { "m_strOUTCUSTOM1_NAME", "m_strCUSTOM1_NAME", "m_strCUSTOM2_NAME" }, new string[] { p_strCustomColumn1, p_strCustomColumn2, p_strCustomColumn3 })
        {
        }
    }

    /// <summary>
    /// 肛肠科护理记录单 - 单条记录的新增/修改窗体(由 frmAnorectalNurseRecord 以对话框打开; 记录对象 clsAnorectalNurseRecord_VO)
    /// </summary>
    public class frmAnorectalNurseRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmAnorectalNurseRecord_Con()
            : base("肛肠科护理记录单", typeof(clsAnorectalNurseRecord_VO), (enmDiseaseTrackType)(int)(enmRecordsType.AnorectalNurseRecord), new string[][] {
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "血氧饱和度%", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "伤口疼痛", "m_strWOUNDPAIN_VCHR", "m_strWOUNDPAIN_XML", "m_strWOUNDPAIN_RIGHT" },
                new string[] { "伤伤敷料", "m_strWOUNDDRESS_VCHR", "m_strWOUNDDRESS_XML", "m_strWOUNDDRESS_RIGHT" },
                new string[] { "腹痛", "m_strVENTRALPAIN_VCHR", "m_strVENTRALPAIN_XML", "m_strVENTRALPAIN_RIGHT" },
                new string[] { "体位", "m_strPOSTURE_VCHR", "m_strPOSTURE_XML", "m_strPOSTURE_RIGHT" },
                new string[] { "大便颜色", "m_strSTOOLCOLOR_VCHR", "m_strSTOOLCOLOR_XML", "m_strSTOOLCOLOR_RIGHT" },
                new string[] { "大便性状", "m_strSTOOLCHARACTER_VCHR", "m_strSTOOLCHARACTER_XML", "m_strSTOOLCHARACTER_RIGHT" },
                new string[] { "大便次数", "m_strSTOOLVIEWS_VCHR", "m_strSTOOLVIEWS_XML", "m_strSTOOLVIEWS_RIGHT" },
                new string[] { "肛门肿块突出", "m_strPROMINENTANALMASS_VCHR", "m_strPROMINENTANALMASS_XML", "m_strPROMINENTANALMASS_RIGHT" },
                new string[] { "肛周疼痛", "m_strPERIANALPAIN_VCHR", "m_strPERIANALPAIN_XML", "m_strPERIANALPAIN_RIGHT" },
                new string[] { "肛门坠胀感", "m_strSENSEANALBULGE_VCHR", "m_strSENSEANALBULGE_XML", "m_strSENSEANALBULGE_RIGHT" },
                new string[] { "胃管", "m_strSTOMACH_VCHR", "m_strSTOMACH_XML", "m_strSTOMACH_RIGHT" },
                new string[] { "造瘘口", "m_strSTOMA_VCHR", "m_strSTOMA_XML", "m_strSTOMA_RIGHT" },
                new string[] { "尿管", "m_strCATHETER_VCHR", "m_strCATHETER_XML", "m_strCATHETER_RIGHT" },
                new string[] { "灌肠", "m_strENEMA_VCHR", "m_strENEMA_XML", "m_strENEMA_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" },
                new string[] { "入量", "m_strINTAKE", null, null },
                new string[] { "出量", "m_strOUTPUT", null, null }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 呼吸科护理记录单 - 单条记录的新增/修改窗体(由 frmBreathNurseRecord 以对话框打开; 记录对象 clsBreathNurseRecord_VO)
    /// </summary>
    public class frmBreathNurseRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmBreathNurseRecord_Con()
            : base("呼吸科护理记录单", typeof(clsBreathNurseRecord_VO), (enmDiseaseTrackType)(int)(enmRecordsType.clsBreathNurseRecord_VO), new string[][] {
                new string[] { "意", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "瞳孔", "m_strPUPILDIAMETER1_VCHR", "m_strPUPILDIAMETER1_XML", "m_strPUPILDIAMETER1_RIGHT" },
                new string[] { "瞳孔", "m_strPUPILDIAMETER2_VCHR", "m_strPUPILDIAMETER2_XML", "m_strPUPILDIAMETER2_RIGHT" },
                new string[] { "瞳孔", "m_strPUPILLIGHT1_VCHR", "m_strPUPILLIGHT1_XML", "m_strPUPILLIGHT1_RIGHT" },
                new string[] { "瞳孔", "m_strPUPILLIGHT2_VCHR", "m_strPUPILLIGHT2_XML", "m_strPUPILLIGHT2_RIGHT" },
                new string[] { "T", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "R", "m_strBREATHINGIS_VCHR", "m_strBREATHINGIS_XML", "m_strBREATHINGIS_RIGHT" },
                new string[] { "Bp", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "血", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "咳嗽/", "m_strCOUGH_VCHR", "m_strCOUGH_XML", "m_strCOUGH_RIGHT" },
                new string[] { "胸", "m_strCHESTPAIN_VCHR", "m_strCHESTPAIN_XML", "m_strCHESTPAIN_RIGHT" },
                new string[] { "发", "m_strCYANOSIS_VCHR", "m_strCYANOSIS_XML", "m_strCYANOSIS_RIGHT" },
                new string[] { "吸氧", "m_strOXYGEN_VCHR", "m_strOXYGEN_XML", "m_strOXYGEN_RIGHT" },
                new string[] { "体", "m_strPOSTURE_VCHR", "m_strPOSTURE_XML", "m_strPOSTURE_RIGHT" },
                new string[] { "自定义", "m_strCUSTOM_VCHR", "m_strCUSTOM_XML", "m_strCUSTOM_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" },
                new string[] { "入量", "m_strINTAKE", null, null },
                new string[] { "出量", "m_strOUTPUT", null, null }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 产后患者护理记录单 - 单条记录的新增/修改窗体(由 frmCHHZNurseRecord 以对话框打开; 记录对象 clsOrthopedicsNurseRecord_VO)
    /// </summary>
    public class frmCHHZNurseRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmCHHZNurseRecord_Con()
            : base("产后患者护理记录单", typeof(clsOrthopedicsNurseRecord_VO), (enmDiseaseTrackType)(int)(enmRecordsType.CHHZNurseInfo), new string[][] {
                new string[] { "T℃", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "P次/min", "m_strPUPILDIAMETER1_VCHR", "m_strPUPILDIAMETER1_XML", "m_strPUPILDIAMETER1_RIGHT" },
                new string[] { "R次/min", "m_strPUPILDIAMETER2_VCHR", "m_strPUPILDIAMETER2_XML", "m_strPUPILDIAMETER2_RIGHT" },
                new string[] { "BP mmHg", "m_strPUPILLIGHT1_VCHR", "m_strPUPILLIGHT1_XML", "m_strPUPILLIGHT1_RIGHT" },
                new string[] { "SPO2  %", "m_strPUPILLIGHT2_VCHR", "m_strPUPILLIGHT2_XML", "m_strPUPILLIGHT2_RIGHT" },
                new string[] { "意识", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "宫底高度U=Fb", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "子宫收缩", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "阴道出血", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "乳房", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "乳量", "m_strPAIN_VCHR", "m_strPAIN_XML", "m_strPAIN_RIGHT" },
                new string[] { "反应", "m_strWOUNDDRESS_VCHR", "m_strWOUNDDRESS_XML", "m_strWOUNDDRESS_RIGHT" },
                new string[] { "哭声", "m_strLIMBCOLOR_VCHR", "m_strLIMBCOLOR_XML", "m_strLIMBCOLOR_RIGHT" },
                new string[] { "皮肤颜色", "m_strLIMBFEEL_VCHR", "m_strLIMBFEEL_XML", "m_strLIMBFEEL_RIGHT" },
                new string[] { "脐部情况", "m_strLIMBSWELL_VCHR", "m_strLIMBSWELL_XML", "m_strLIMBSWELL_RIGHT" },
                new string[] { "呕吐无", "m_strCASTIMMOBILIZATION_VCHR", "m_strCASTIMMOBILIZATION_XML", "m_strCASTIMMOBILIZATION_RIGHT" },
                new string[] { "呕吐有次", "m_strTRACTION_VCHR", "m_strTRACTION_XML", "m_strTRACTION_RIGHT" },
                new string[] { "大便次", "m_strPOSTURE_VCHR", "m_strPOSTURE_XML", "m_strPOSTURE_RIGHT" },
                new string[] { "小便次", "m_strTUBE_VCHR", "m_strTUBE_XML", "m_strTUBE_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "自定义3", "m_strCUSTOM3_VCHR", "m_strCUSTOM3_XML", "m_strCUSTOM3_RIGHT" },
                new string[] { "自定义4", "m_strCUSTOM4_VCHR", "m_strCUSTOM4_XML", "m_strCUSTOM4_RIGHT" },
                new string[] { "自定义5", "m_strCUSTOM5_VCHR", "m_strCUSTOM5_XML", "m_strCUSTOM5_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 化疗护理 - 单条记录的新增/修改窗体(由 frmChemotherapyNurse 以对话框打开; 记录对象 clsChemotherapy_VO)
    /// </summary>
    public class frmChemotherapyNurse_Con : frmSpecialNurseRecordConBase
    {
        public frmChemotherapyNurse_Con(string p_strCustomColumn1, string p_strCustomColumn2, string p_strCustomColumn3, string p_strCustomColumn4, string p_strCustomColumn5, string p_strCustomColumn6)
            : base("化疗护理", typeof(clsChemotherapy_VO), (enmDiseaseTrackType)(int)(enmRecordsType.Chemotherapy), new string[][] {
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "输血", "m_strTNBLOOD_VCHR", "m_strTNBLOOD_XML", "m_strTNBLOOD_RIGHT" },
                new string[] { "TNQUID", "m_strTNQUID_VCHR", "m_strTNQUID_XML", "m_strTNQUID_RIGHT" },
                new string[] { "口服", "m_strORAL_VCHR", "m_strORAL_XML", "m_strORAL_RIGHT" },
                new string[] { "尿", "m_strURINE_VCHR", "m_strURINE_XML", "m_strURINE_RIGHT" },
                new string[] { "呕吐", "m_strVOMIT_VCHR", "m_strVOMIT_XML", "m_strVOMIT_RIGHT" },
                new string[] { "自定义出量1", "m_strOUTCUSTOM1_VCHR", "m_strOUTCUSTOM1_XML", "m_strOUTCUSTOM1_RIGHT" },
                new string[] { "恶心", "m_strSICCHASIA_VCHR", "m_strSICCHASIA_XML", "m_strSICCHASIA_RIGHT" },
                new string[] { "腹痛", "m_strCELIODYNIA_VCHR", "m_strCELIODYNIA_XML", "m_strCELIODYNIA_RIGHT" },
                new string[] { "口腔粘膜", "m_strORALMUCOSA_VCHR", "m_strORALMUCOSA_XML", "m_strORALMUCOSA_RIGHT" },
                new string[] { "手足麻痹", "m_strLIMBSPARALYSIS_VCHR", "m_strLIMBSPARALYSIS_XML", "m_strLIMBSPARALYSIS_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "自定义3", "m_strCUSTOM3_VCHR", "m_strCUSTOM3_XML", "m_strCUSTOM3_RIGHT" },
                new string[] { "自定义4", "m_strCUSTOM4_VCHR", "m_strCUSTOM4_XML", "m_strCUSTOM4_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" }
            }, new string[] { "m_strOUTCUSTOM1_NAME", "m_strCUSTOM1_NAME", "m_strCUSTOM2_NAME", "m_strCUSTOM3_NAME", "m_strCUSTOM4_NAME" }, new string[] { p_strCustomColumn1, p_strCustomColumn2, p_strCustomColumn3, p_strCustomColumn4, p_strCustomColumn5 })
        {
        }
    }

    /// <summary>
    /// 待产护理记录单 - 单条记录的新增/修改窗体(由 frmDCJLNurseRecord 以对话框打开; 记录对象 clsOrthopedicsNurseRecord_VO)
    /// </summary>
    public class frmDCJLNurseRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmDCJLNurseRecord_Con()
            : base("待产护理记录单", typeof(clsOrthopedicsNurseRecord_VO), (enmDiseaseTrackType)(int)(enmRecordsType.DCJLNurseRecord), new string[][] {
                new string[] { "T℃", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "P次/min", "m_strPUPILDIAMETER1_VCHR", "m_strPUPILDIAMETER1_XML", "m_strPUPILDIAMETER1_RIGHT" },
                new string[] { "R次/min", "m_strPUPILDIAMETER2_VCHR", "m_strPUPILDIAMETER2_XML", "m_strPUPILDIAMETER2_RIGHT" },
                new string[] { "BP  mmHg", "m_strPUPILLIGHT1_VCHR", "m_strPUPILLIGHT1_XML", "m_strPUPILLIGHT1_RIGHT" },
                new string[] { "SPO2%", "m_strPUPILLIGHT2_VCHR", "m_strPUPILLIGHT2_XML", "m_strPUPILLIGHT2_RIGHT" },
                new string[] { "宫缩无", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "宫缩有强度", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "宫缩有持续/间歇(s/min)", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "宫颈扩张", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "宫颈评分", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "先露高低", "m_strPAIN_VCHR", "m_strPAIN_XML", "m_strPAIN_RIGHT" },
                new string[] { "胎心次/分", "m_strWOUNDDRESS_VCHR", "m_strWOUNDDRESS_XML", "m_strWOUNDDRESS_RIGHT" },
                new string[] { "胎膜", "m_strLIMBCOLOR_VCHR", "m_strLIMBCOLOR_XML", "m_strLIMBCOLOR_RIGHT" },
                new string[] { "羊水性状", "m_strLIMBFEEL_VCHR", "m_strLIMBFEEL_XML", "m_strLIMBFEEL_RIGHT" },
                new string[] { "胎方位", "m_strLIMBSWELL_VCHR", "m_strLIMBSWELL_XML", "m_strLIMBSWELL_RIGHT" },
                new string[] { "检查方式", "m_strCASTIMMOBILIZATION_VCHR", "m_strCASTIMMOBILIZATION_XML", "m_strCASTIMMOBILIZATION_RIGHT" },
                new string[] { "胎动/次", "m_strTRACTION_VCHR", "m_strTRACTION_XML", "m_strTRACTION_RIGHT" },
                new string[] { "大便次", "m_strPOSTURE_VCHR", "m_strPOSTURE_XML", "m_strPOSTURE_RIGHT" },
                new string[] { "小便次", "m_strTUBE_VCHR", "m_strTUBE_XML", "m_strTUBE_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "自定义3", "m_strCUSTOM3_VCHR", "m_strCUSTOM3_XML", "m_strCUSTOM3_RIGHT" },
                new string[] { "自定义4", "m_strCUSTOM4_VCHR", "m_strCUSTOM4_XML", "m_strCUSTOM4_RIGHT" },
                new string[] { "自定义5", "m_strCUSTOM5_VCHR", "m_strCUSTOM5_XML", "m_strCUSTOM5_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 内分泌科护理记录 - 单条记录的新增/修改窗体(由 frmEndocrineDivision 以对话框打开; 记录对象 clsEndocrineDivisionVO)
    /// </summary>
    public class frmEndocrineDivision_Con : frmSpecialNurseRecordConBase
    {
        public frmEndocrineDivision_Con()
            : base("内分泌科护理记录", typeof(clsEndocrineDivisionVO), (enmDiseaseTrackType)(int)(enmRecordsType.EndocrineDivision), new string[][] {
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "瞳孔直径mm左", "m_strPUPILDIAMETER1_VCHR", "m_strPUPILDIAMETER1_XML", "m_strPUPILDIAMETER1_RIGHT" },
                new string[] { "瞳孔直径mm右", "m_strPUPILDIAMETER2_VCHR", "m_strPUPILDIAMETER2_XML", "m_strPUPILDIAMETER2_RIGHT" },
                new string[] { "瞳孔对光反射左", "m_strPUPILLIGHT1_VCHR", "m_strPUPILLIGHT1_XML", "m_strPUPILLIGHT1_RIGHT" },
                new string[] { "瞳孔对光反射右", "m_strPUPILLIGHT2_VCHR", "m_strPUPILLIGHT2_XML", "m_strPUPILLIGHT2_RIGHT" },
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "血氧饱和度%", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "血糖mmo/lL", "m_strGLUCOSE1_VCHR", "m_strGLUCOSE1_XML", "m_strGLUCOSE1_RIGHT" },
                new string[] { "血糖mmo/lL", "m_strGLUCOSE2_VCHR", "m_strGLUCOSE2_XML", "m_strGLUCOSE2_RIGHT" },
                new string[] { "血糖mmo/lL", "m_strGLUCOSE3_VCHR", "m_strGLUCOSE3_XML", "m_strGLUCOSE3_RIGHT" },
                new string[] { "血糖mmo/lL", "m_strGLUCOSE4_VCHR", "m_strGLUCOSE4_XML", "m_strGLUCOSE4_RIGHT" },
                new string[] { "手足麻木感", "m_strCOMAFEELING_VCHR", "m_strCOMAFEELING_XML", "m_strCOMAFEELING_RIGHT" },
                new string[] { "视物模糊", "m_strDEPENDING_VCHR", "m_strDEPENDING_XML", "m_strDEPENDING_RIGHT" },
                new string[] { "胰岛素用法", "m_strINSULIN1_VCHR", "m_strINSULIN1_XML", "m_strINSULIN1_RIGHT" },
                new string[] { "胰岛素剂量U", "m_strINSULIN2_VCHR", "m_strINSULIN2_XML", "m_strINSULIN2_RIGHT" },
                new string[] { "自定义", "m_strCUSTOM_VCHR", "m_strCUSTOM_XML", "m_strCUSTOM_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" },
                new string[] { "入量", "m_strINTAKE", null, null },
                new string[] { "出量", "m_strOUTPUT", null, null }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 护理记录（五官科） - 单条记录的新增/修改窗体(由 frmFacialSecco 以对话框打开; 记录对象 clsFacialSeccoVO)
    /// </summary>
    public class frmFacialSecco_Con : frmSpecialNurseRecordConBase
    {
        public frmFacialSecco_Con()
            : base("护理记录（五官科）", typeof(clsFacialSeccoVO), (enmDiseaseTrackType)(int)(enmRecordsType.FACIALSECCO), new string[][] {
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "瞳孔直径mm左", "m_strPUPILDIAMETER1_VCHR", "m_strPUPILDIAMETER1_XML", "m_strPUPILDIAMETER1_RIGHT" },
                new string[] { "瞳孔直径mm右", "m_strPUPILDIAMETER2_VCHR", "m_strPUPILDIAMETER2_XML", "m_strPUPILDIAMETER2_RIGHT" },
                new string[] { "瞳孔对光反射左", "m_strPUPILLIGHT1_VCHR", "m_strPUPILLIGHT1_XML", "m_strPUPILLIGHT1_RIGHT" },
                new string[] { "瞳孔对光反射右", "m_strPUPILLIGHT2_VCHR", "m_strPUPILLIGHT2_XML", "m_strPUPILLIGHT2_RIGHT" },
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "血氧饱和度%", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "伤口疼痛", "m_strWOUNDPAIN_VCHR", "m_strWOUNDPAIN_XML", "m_strWOUNDPAIN_RIGHT" },
                new string[] { "伤口敷料", "m_strWOUNDDRESS_VCHR", "m_strWOUNDDRESS_XML", "m_strWOUNDDRESS_RIGHT" },
                new string[] { "体体", "m_strASANA_VCHR", "m_strASANA_XML", "m_strASANA_RIGHT" },
                new string[] { "出血情况", "m_strBLEEDING_VCHR", "m_strBLEEDING_XML", "m_strBLEEDING_RIGHT" },
                new string[] { "结膜", "m_strCONJUNCTIVAL_VCHR", "m_strCONJUNCTIVAL_XML", "m_strCONJUNCTIVAL_RIGHT" },
                new string[] { "指尖血糖mmol/l", "m_strBLOODSUGAR_VCHR", "m_strBLOODSUGAR_XML", "m_strBLOODSUGAR_RIGHT" },
                new string[] { "口腔护理", "m_strDENTALCARE_VCHR", "m_strDENTALCARE_XML", "m_strDENTALCARE_RIGHT" },
                new string[] { "雾化吸入", "m_strINHALATION_VCHR", "m_strINHALATION_XML", "m_strINHALATION_RIGHT" },
                new string[] { "滴眼", "m_strEYEDROPS_VCHR", "m_strEYEDROPS_XML", "m_strEYEDROPS_RIGHT" },
                new string[] { "滴鼻", "m_strINTRANASAL_VCHR", "m_strINTRANASAL_XML", "m_strINTRANASAL_RIGHT" },
                new string[] { "自定义", "m_strCUSTOM_VCHR", "m_strCUSTOM_XML", "m_strCUSTOM_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 胃肠手术护理 - 单条记录的新增/修改窗体(由 frmGastNurse 以对话框打开; 记录对象 clsGastNurse_VO)
    /// </summary>
    public class frmGastNurse_Con : frmSpecialNurseRecordConBase
    {
        public frmGastNurse_Con(string p_strCustomColumn1, string p_strCustomColumn2, string p_strCustomColumn3, string p_strCustomColumn4, string p_strCustomColumn5, string p_strCustomColumn6)
            : base("胃肠手术护理", typeof(clsGastNurse_VO), (enmDiseaseTrackType)(int)(enmRecordsType.GastNurse), new string[][] {
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "输液", "m_strTNBLOOD_VCHR", "m_strTNBLOOD_XML", "m_strTNBLOOD_RIGHT" },
                new string[] { "输血", "m_strTNIQUID_VCHR", "m_strTNIQUID_XML", "m_strTNIQUID_RIGHT" },
                new string[] { "口服", "m_strORAL_VCHR", "m_strORAL_XML", "m_strORAL_RIGHT" },
                new string[] { "尿", "m_strURINE_VCHR", "m_strURINE_XML", "m_strURINE_RIGHT" },
                new string[] { "胃管", "m_strNASOTUBE_VCHR", "m_strNASOTUBE_XML", "m_strNASOTUBE_RIGHT" },
                new string[] { "大便", "m_strSHIT_VCHR", "m_strSHIT_XML", "m_strSHIT_RIGHT" },
                new string[] { "腹腔引流", "m_strYINLIU_VCHR", "m_strYINLIU_XML", "m_strYINLIU_RIGHT" },
                new string[] { "腹痛", "m_strFUTONG_VCHR", "m_strFUTONG_XML", "m_strFUTONG_RIGHT" },
                new string[] { "疼痛", "m_strPAIN_VCHR", "m_strPAIN_XML", "m_strPAIN_RIGHT" },
                new string[] { "敷料", "m_strDRESSING_VCHR", "m_strDRESSING_XML", "m_strDRESSING_RIGHT" },
                new string[] { "腹胀", "m_strABDOMINAL_VCHR", "m_strABDOMINAL_XML", "m_strABDOMINAL_RIGHT" },
                new string[] { "肛门排气", "m_strPAIQI_VCHR", "m_strPAIQI_XML", "m_strPAIQI_RIGHT" },
                new string[] { "吸氧", "m_strINOXYGEN_VCHR", "m_strINOXYGEN_XML", "m_strINOXYGEN_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "自定义3", "m_strCUSTOM3_VCHR", "m_strCUSTOM3_XML", "m_strCUSTOM3_RIGHT" },
                new string[] { "病情记录", "m_strDISRECORD_VCHR", "m_strDISRECORD_XML", "m_strDISRECORD_RIGHT" }
            }, new string[] { "m_strCUSTOM1_NAME", "m_strCUSTOM2_NAME", "m_strCUSTOM3_NAME" }, new string[] { p_strCustomColumn1, p_strCustomColumn2, p_strCustomColumn3 })
        {
        }
    }

    /// <summary>
    /// 消化内科护理记录单 - 单条记录的新增/修改窗体(由 frmGastroenterologyNurseRecord 以对话框打开; 记录对象 clsGastroenterologyNurseRecord_VO)
    /// </summary>
    public class frmGastroenterologyNurseRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmGastroenterologyNurseRecord_Con()
            : base("消化内科护理记录单", typeof(clsGastroenterologyNurseRecord_VO), (enmDiseaseTrackType)(int)(enmRecordsType.GastroenterologyNurseRecord), new string[][] {
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "瞳孔直径mm左", "m_strPUPILDIAMETER1_VCHR", "m_strPUPILDIAMETER1_XML", "m_strPUPILDIAMETER1_RIGHT" },
                new string[] { "瞳孔直径mm右", "m_strPUPILDIAMETER2_VCHR", "m_strPUPILDIAMETER2_XML", "m_strPUPILDIAMETER2_RIGHT" },
                new string[] { "瞳孔对光反射左", "m_strPUPILLIGHT1_VCHR", "m_strPUPILLIGHT1_XML", "m_strPUPILLIGHT1_RIGHT" },
                new string[] { "瞳孔对光反射右", "m_strPUPILLIGHT2_VCHR", "m_strPUPILLIGHT2_XML", "m_strPUPILLIGHT2_RIGHT" },
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "血氧饱和度%", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "恶心", "m_strNAUSEA_VCHR", "m_strNAUSEA_XML", "m_strNAUSEA_RIGHT" },
                new string[] { "腹胀", "m_strBLOATING_VCHR", "m_strBLOATING_XML", "m_strBLOATING_RIGHT" },
                new string[] { "腹痛", "m_strVENTRALPAIN_VCHR", "m_strVENTRALPAIN_XML", "m_strVENTRALPAIN_RIGHT" },
                new string[] { "头晕", "m_strDIZZINESS_VCHR", "m_strDIZZINESS_XML", "m_strDIZZINESS_RIGHT" },
                new string[] { "呕吐色", "m_strVOMITINGCOLOR_VCHR", "m_strVOMITINGCOLOR_XML", "m_strVOMITINGCOLOR_RIGHT" },
                new string[] { "呕吐性质", "m_strVOMITINGNATURE_VCHR", "m_strVOMITINGNATURE_XML", "m_strVOMITINGNATURE_RIGHT" },
                new string[] { "呕吐量ml", "m_strVOMITINGVOLUME_VCHR", "m_strVOMITINGVOLUME_XML", "m_strVOMITINGVOLUME_RIGHT" },
                new string[] { "大便色", "m_strSTOOLCOLOR_VCHR", "m_strSTOOLCOLOR_XML", "m_strSTOOLCOLOR_RIGHT" },
                new string[] { "大便量g", "m_strSTOOLVOLUME_VCHR", "m_strSTOOLVOLUME_XML", "m_strSTOOLVOLUME_RIGHT" },
                new string[] { "皮肤粘膜", "m_strMUCOCUTANEOUS_VCHR", "m_strMUCOCUTANEOUS_XML", "m_strMUCOCUTANEOUS_RIGHT" },
                new string[] { "自定义", "m_strCUSTOM_VCHR", "m_strCUSTOM_XML", "m_strCUSTOM_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" },
                new string[] { "入量", "m_strINTAKE", null, null },
                new string[] { "出量", "m_strOUTPUT", null, null }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 普通外科护理记录单 - 单条记录的新增/修改窗体(由 frmGeneralSurgeryNurseRecord 以对话框打开; 记录对象 clsGeneralSurgeryNurseRecord_VO)
    /// </summary>
    public class frmGeneralSurgeryNurseRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmGeneralSurgeryNurseRecord_Con()
            : base("普通外科护理记录单", typeof(clsGeneralSurgeryNurseRecord_VO), (enmDiseaseTrackType)(int)(enmRecordsType.GeneralSurgeryNurseRecord), new string[][] {
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "瞳孔直径mm左", "m_strPUPILDIAMETER1_VCHR", "m_strPUPILDIAMETER1_XML", "m_strPUPILDIAMETER1_RIGHT" },
                new string[] { "瞳孔直径mm右", "m_strPUPILDIAMETER2_VCHR", "m_strPUPILDIAMETER2_XML", "m_strPUPILDIAMETER2_RIGHT" },
                new string[] { "瞳孔对光反射左", "m_strPUPILLIGHT1_VCHR", "m_strPUPILLIGHT1_XML", "m_strPUPILLIGHT1_RIGHT" },
                new string[] { "瞳孔对光反射右", "m_strPUPILLIGHT2_VCHR", "m_strPUPILLIGHT2_XML", "m_strPUPILLIGHT2_RIGHT" },
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "血氧饱和度%", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "伤口疼痛", "m_strWOUNDPAIN_VCHR", "m_strWOUNDPAIN_XML", "m_strWOUNDPAIN_RIGHT" },
                new string[] { "伤口敷料", "m_strWOUNDDRESS_VCHR", "m_strWOUNDDRESS_XML", "m_strWOUNDDRESS_RIGHT" },
                new string[] { "腹部症状", "m_strABDOMINAL_VCHR", "m_strABDOMINAL_XML", "m_strABDOMINAL_RIGHT" },
                new string[] { "体位", "m_strPOSTURE_VCHR", "m_strPOSTURE_XML", "m_strPOSTURE_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" },
                new string[] { "入量", "m_strINTAKE", null, null },
                new string[] { "出量", "m_strOUTPUT", null, null }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 妇科护理记录单 - 单条记录的新增/修改窗体(由 frmGynecologyNurseRecord 以对话框打开; 记录对象 clsGynecologyNurseRecord_VO)
    /// </summary>
    public class frmGynecologyNurseRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmGynecologyNurseRecord_Con()
            : base("妇科护理记录单", typeof(clsGynecologyNurseRecord_VO), (enmDiseaseTrackType)(int)(enmRecordsType.GynecologyNursingRecord), new string[][] {
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "血氧饱和度%", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "腹痛", "m_strVENTRALPAIN_VCHR", "m_strVENTRALPAIN_XML", "m_strVENTRALPAIN_RIGHT" },
                new string[] { "伤口疼痛", "m_strWOUNDPAIN_VCHR", "m_strWOUNDPAIN_XML", "m_strWOUNDPAIN_RIGHT" },
                new string[] { "留置尿管", "m_strWOUNDDRESS_VCHR", "m_strWOUNDDRESS_XML", "m_strWOUNDDRESS_RIGHT" },
                new string[] { "留置镇痛泵", "m_strCATHETER_VCHR", "m_strCATHETER_XML", "m_strCATHETER_RIGHT" },
                new string[] { "胎心次/分", "m_strRETENTION_VCHR", "m_strRETENTION_XML", "m_strRETENTION_RIGHT" },
                new string[] { "宫缩", "m_strFETAL_VCHR", "m_strFETAL_XML", "m_strFETAL_RIGHT" },
                new string[] { "血氧饱和度%", "m_strCONTRACTIONS_VCHR", "m_strCONTRACTIONS_XML", "m_strCONTRACTIONS_RIGHT" },
                new string[] { "宫颈扩张cm", "m_strCERVICAL_VCHR", "m_strCERVICAL_XML", "m_strCERVICAL_RIGHT" },
                new string[] { "阴道流血ml", "m_strVAGINABLEED_VCHR", "m_strVAGINABLEED_XML", "m_strVAGINABLEED_RIGHT" },
                new string[] { "阴道分泌物", "m_strVAGINALDISCHARGE_VCHR", "m_strVAGINALDISCHARGE_XML", "m_strVAGINALDISCHARGE_RIGHT" },
                new string[] { "膝反射", "m_strKNEEREFLEX_VCHR", "m_strKNEEREFLEX_XML", "m_strKNEEREFLEX_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" },
                new string[] { "入量", "m_strINTAKE", null, null },
                new string[] { "出量", "m_strOUTPUT", null, null }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 护理记录（手外科） - 单条记录的新增/修改窗体(由 frmHandSurgery 以对话框打开; 记录对象 clsHandSurgeryVO)
    /// </summary>
    public class frmHandSurgery_Con : frmSpecialNurseRecordConBase
    {
        public frmHandSurgery_Con()
            : base("护理记录（手外科）", typeof(clsHandSurgeryVO), (enmDiseaseTrackType)(int)(enmRecordsType.HandSurgery), new string[][] {
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "PUPILDIAMETER1", "m_strPUPILDIAMETER1_VCHR", "m_strPUPILDIAMETER1_XML", "m_strPUPILDIAMETER1_RIGHT" },
                new string[] { "PUPILDIAMETER2", "m_strPUPILDIAMETER2_VCHR", "m_strPUPILDIAMETER2_XML", "m_strPUPILDIAMETER2_RIGHT" },
                new string[] { "PUPILLIGHT1", "m_strPUPILLIGHT1_VCHR", "m_strPUPILLIGHT1_XML", "m_strPUPILLIGHT1_RIGHT" },
                new string[] { "PUPILLIGHT2", "m_strPUPILLIGHT2_VCHR", "m_strPUPILLIGHT2_XML", "m_strPUPILLIGHT2_RIGHT" },
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "血氧饱和度%", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "饮食", "m_strWOUNDPAIN_VCHR", "m_strWOUNDPAIN_XML", "m_strWOUNDPAIN_RIGHT" },
                new string[] { "伤口敷料", "m_strWOUNDDRESS_VCHR", "m_strWOUNDDRESS_XML", "m_strWOUNDDRESS_RIGHT" },
                new string[] { "患肢颜色", "m_strLIMBCOLOR_VCHR", "m_strLIMBCOLOR_XML", "m_strLIMBCOLOR_RIGHT" },
                new string[] { "患肢感觉", "m_strLIMBFEEL_VCHR", "m_strLIMBFEEL_XML", "m_strLIMBFEEL_RIGHT" },
                new string[] { "患肢肿胀", "m_strLIMBSWELL_VCHR", "m_strLIMBSWELL_XML", "m_strLIMBSWELL_RIGHT" },
                new string[] { "指压反应S", "m_strPRESSURE_VCHR", "m_strPRESSURE_XML", "m_strPRESSURE_RIGHT" },
                new string[] { "石膏固定松紧", "m_strPLASTERCAST1_VCHR", "m_strPLASTERCAST1_XML", "m_strPLASTERCAST1_RIGHT" },
                new string[] { "石膏固定在位", "m_strPLASTERCAST2_VCHR", "m_strPLASTERCAST2_XML", "m_strPLASTERCAST2_RIGHT" },
                new string[] { "体位", "m_strASANA_VCHR", "m_strASANA_XML", "m_strASANA_RIGHT" },
                new string[] { "切口放血", "m_strINCISION_VCHR", "m_strINCISION_XML", "m_strINCISION_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 血液科护理记录单 - 单条记录的新增/修改窗体(由 frmHematologyDept 以对话框打开; 记录对象 clsHematologyDept_VO)
    /// </summary>
    public class frmHematologyDept_Con : frmSpecialNurseRecordConBase
    {
        public frmHematologyDept_Con()
            : base("血液科护理记录单", typeof(clsHematologyDept_VO), (enmDiseaseTrackType)(int)(enmRecordsType.HematologyDept_Con), new string[][] {
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "瞳孔直径mm左", "m_strPUPILDIAMETER1_VCHR", "m_strPUPILDIAMETER1_XML", "m_strPUPILDIAMETER1_RIGHT" },
                new string[] { "瞳孔直径mm右", "m_strPUPILDIAMETER2_VCHR", "m_strPUPILDIAMETER2_XML", "m_strPUPILDIAMETER2_RIGHT" },
                new string[] { "瞳孔对光反射左", "m_strPUPILLIGHT1_VCHR", "m_strPUPILLIGHT1_XML", "m_strPUPILLIGHT1_RIGHT" },
                new string[] { "瞳孔对光反射右", "m_strPUPILLIGHT2_VCHR", "m_strPUPILLIGHT2_XML", "m_strPUPILLIGHT2_RIGHT" },
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "血氧饱和度%", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "贫血貌", "m_strGLUCOSE1_VCHR", "m_strGLUCOSE1_XML", "m_strGLUCOSE1_RIGHT" },
                new string[] { "出血皮肤出血点/斑", "m_strGLUCOSE2_VCHR", "m_strGLUCOSE2_XML", "m_strGLUCOSE2_RIGHT" },
                new string[] { "出血口腔黏膜出血", "m_strGLUCOSE3_VCHR", "m_strGLUCOSE3_XML", "m_strGLUCOSE3_RIGHT" },
                new string[] { "出血视物模糊", "m_strGLUCOSE4_VCHR", "m_strGLUCOSE4_XML", "m_strGLUCOSE4_RIGHT" },
                new string[] { "出血大便颜色", "m_strGLUCOSE5_VCHR", "m_strGLUCOSE5_XML", "m_strGLUCOSE5_RIGHT" },
                new string[] { "出血小便颜色", "m_strGLUCOSE6_VCHR", "m_strGLUCOSE6_XML", "m_strGLUCOSE6_RIGHT" },
                new string[] { "感染", "m_strGLUCOSE7_VCHR", "m_strGLUCOSE7_XML", "m_strGLUCOSE7_RIGHT" },
                new string[] { "眩晕", "m_strGLUCOSE8_VCHR", "m_strGLUCOSE8_XML", "m_strGLUCOSE8_RIGHT" },
                new string[] { "乏力", "m_strGLUCOSE9_VCHR", "m_strGLUCOSE9_XML", "m_strGLUCOSE9_RIGHT" },
                new string[] { "自定义", "m_strCUSTOM_VCHR", "m_strCUSTOM_XML", "m_strCUSTOM_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" },
                new string[] { "入量", "m_strINTAKE", null, null },
                new string[] { "出量", "m_strOUTPUT", null, null }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 心血管内科护理记录 - 单条记录的新增/修改窗体(由 frmHemoptysisRecord 以对话框打开; 记录对象 clsCardiovascular_VO)
    /// </summary>
    public class frmHemoptysisRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmHemoptysisRecord_Con()
            : base("心血管内科护理记录", typeof(clsCardiovascular_VO), (enmDiseaseTrackType)(int)(enmRecordsType.呼吸科护理记录), new string[][] {
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "瞳孔直径mm左", "m_strPUPILDIAMETER1_VCHR", "m_strPUPILDIAMETER1_XML", "m_strPUPILDIAMETER1_RIGHT" },
                new string[] { "瞳孔直径mm右", "m_strPUPILDIAMETER2_VCHR", "m_strPUPILDIAMETER2_XML", "m_strPUPILDIAMETER2_RIGHT" },
                new string[] { "瞳孔对光反射左", "m_strPUPILLIGHT1_VCHR", "m_strPUPILLIGHT1_XML", "m_strPUPILLIGHT1_RIGHT" },
                new string[] { "瞳孔对光反射右", "m_strPUPILLIGHT2_VCHR", "m_strPUPILLIGHT2_XML", "m_strPUPILLIGHT2_RIGHT" },
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "血氧饱和度%", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "不适症状心前区疼痛", "m_strGLUCOSE1_VCHR", "m_strGLUCOSE1_XML", "m_strGLUCOSE1_RIGHT" },
                new string[] { "不适症状放射痛", "m_strGLUCOSE2_VCHR", "m_strGLUCOSE2_XML", "m_strGLUCOSE2_RIGHT" },
                new string[] { "不适症状心悸", "m_strGLUCOSE3_VCHR", "m_strGLUCOSE3_XML", "m_strGLUCOSE3_RIGHT" },
                new string[] { "不适症状头晕", "m_strGLUCOSE4_VCHR", "m_strGLUCOSE4_XML", "m_strGLUCOSE4_RIGHT" },
                new string[] { "不适症状头痛", "m_strGLUCOSE5_VCHR", "m_strGLUCOSE5_XML", "m_strGLUCOSE5_RIGHT" },
                new string[] { "不适症状胸闷", "m_strGLUCOSE6_VCHR", "m_strGLUCOSE6_XML", "m_strGLUCOSE6_RIGHT" },
                new string[] { "不适症状恶心", "m_strGLUCOSE7_VCHR", "m_strGLUCOSE7_XML", "m_strGLUCOSE7_RIGHT" },
                new string[] { "不适症状呕吐", "m_strGLUCOSE8_VCHR", "m_strGLUCOSE8_XML", "m_strGLUCOSE8_RIGHT" },
                new string[] { "不适症状气促", "m_strGLUCOSE9_VCHR", "m_strGLUCOSE9_XML", "m_strGLUCOSE9_RIGHT" },
                new string[] { "不适症状咳嗽咳痰", "m_strGLUCOSE10_VCHR", "m_strGLUCOSE10_XML", "m_strGLUCOSE10_RIGHT" },
                new string[] { "体位", "m_strGLUCOSE11_VCHR", "m_strGLUCOSE11_XML", "m_strGLUCOSE11_RIGHT" },
                new string[] { "吸氧L/min", "m_strGLUCOSE12_VCHR", "m_strGLUCOSE12_XML", "m_strGLUCOSE12_RIGHT" },
                new string[] { "皮肤情况", "m_strGLUCOSE13_VCHR", "m_strGLUCOSE13_XML", "m_strGLUCOSE13_RIGHT" },
                new string[] { "水肿", "m_strGLUCOSE14_VCHR", "m_strGLUCOSE14_XML", "m_strGLUCOSE14_RIGHT" },
                new string[] { "自定义", "m_strCUSTOM_VCHR", "m_strCUSTOM_XML", "m_strCUSTOM_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" },
                new string[] { "入量", "m_strINTAKE", null, null },
                new string[] { "出量", "m_strOUTPUT", null, null }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 普外科护理记录（乳腺护理记录单） - 单条记录的新增/修改窗体(由 frmMsmmaryGlandRecord 以对话框打开; 记录对象 clsMSMMARYGLANDRecord_VO)
    /// </summary>
    public class frmMsmmaryGlandRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmMsmmaryGlandRecord_Con(string p_strCustomColumn1, string p_strCustomColumn2, string p_strCustomColumn3, string p_strCustomColumn4)
            : base("普外科护理记录（乳腺护理记录单）", typeof(clsMSMMARYGLANDRecord_VO), (enmDiseaseTrackType)(int)(enmRecordsType.MSMMARYGLANDRECORD), new string[][] {
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "BpmmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "输液", "m_strTNBLOOD_VCHR", "m_strTNBLOOD_XML", "m_strTNBLOOD_RIGHT" },
                new string[] { "输血", "m_strTNIQUID_VCHR", "m_strTNIQUID_XML", "m_strTNIQUID_RIGHT" },
                new string[] { "口服", "m_strORAL_VCHR", "m_strORAL_XML", "m_strORAL_RIGHT" },
                new string[] { "尿", "m_strURINE_VCHR", "m_strURINE_XML", "m_strURINE_RIGHT" },
                new string[] { "自定义出量1", "m_strOUTCUSTOM1_VCHR", "m_strOUTCUSTOM1_XML", "m_strOUTCUSTOM1_RIGHT" },
                new string[] { "腋窝引流管", "m_strAXILLARYDRAINAGE_VCHR", "m_strAXILLARYDRAINAGE_XML", "m_strAXILLARYDRAINAGE_RIGHT" },
                new string[] { "乳腺肿物", "m_strBREASTMASS_VCHR", "m_strBREASTMASS_XML", "m_strBREASTMASS_RIGHT" },
                new string[] { "血运", "m_strBLOODCIRCULATION_VCHR", "m_strBLOODCIRCULATION_XML", "m_strBLOODCIRCULATION_RIGHT" },
                new string[] { "肿胀", "m_strSWELLING_VCHR", "m_strSWELLING_XML", "m_strSWELLING_RIGHT" },
                new string[] { "疼痛", "m_strPAIN_VCHR", "m_strPAIN_XML", "m_strPAIN_RIGHT" },
                new string[] { "敷料", "m_strDRESSING_VCHR", "m_strDRESSING_XML", "m_strDRESSING_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "自定义3", "m_strCUSTOM3_VCHR", "m_strCUSTOM3_XML", "m_strCUSTOM3_RIGHT" },
                new string[] { "PATHOGRAPHY", "m_strPATHOGRAPHY_VCHR", "m_strPATHOGRAPHY_XML", null },
                new string[] { "弹性绷带包扎", "m_strELASTICBANDAGE_VCHR", "m_strELASTICBANDAGE_XML", "m_strELASTICBANDAGE_RIGHT" }
            }, new string[] { "m_strOUTCUSTOM1_NAME", "m_strCUSTOM1_NAME", "m_strCUSTOM2_NAME", "m_strCUSTOM3_NAME" }, new string[] { p_strCustomColumn1, p_strCustomColumn2, p_strCustomColumn3, p_strCustomColumn4 })
        {
        }
    }

    /// <summary>
    /// 护理记录（脑科） - 单条记录的新增/修改窗体(由 frmNeurologistRecord 以对话框打开; 记录对象 clsNeuroLogistVO)
    /// </summary>
    public class frmNeurologistRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmNeurologistRecord_Con()
            : base("护理记录（脑科）", typeof(clsNeuroLogistVO), (enmDiseaseTrackType)(int)(enmRecordsType.Special), new string[][] {
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "瞳孔直径mm左", "m_strPUPILDIAMETER1_VCHR", "m_strPUPILDIAMETER1_XML", "m_strPUPILDIAMETER1_RIGHT" },
                new string[] { "瞳孔直径mm右", "m_strPUPILDIAMETER2_VCHR", "m_strPUPILDIAMETER2_XML", "m_strPUPILDIAMETER2_RIGHT" },
                new string[] { "瞳孔对光反射左", "m_strPUPILLIGHT1_VCHR", "m_strPUPILLIGHT1_XML", "m_strPUPILLIGHT1_RIGHT" },
                new string[] { "瞳孔对光反射右", "m_strPUPILLIGHT2_VCHR", "m_strPUPILLIGHT2_XML", "m_strPUPILLIGHT2_RIGHT" },
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "血氧饱和度%", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "指尖血糖mmol/l", "m_strBLOODSUGAR_VCHR", "m_strBLOODSUGAR_XML", "m_strBLOODSUGAR_RIGHT" },
                new string[] { "头痛", "m_strHEADACHE_VCHR", "m_strHEADACHE_XML", "m_strHEADACHE_RIGHT" },
                new string[] { "恶心", "m_strNAUSEA_VCHR", "m_strNAUSEA_XML", "m_strNAUSEA_RIGHT" },
                new string[] { "呕吐", "m_strVOMITING_VCHR", "m_strVOMITING_XML", "m_strVOMITING_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" },
                new string[] { "入量", "m_strINTAKE", null, null },
                new string[] { "出量", "m_strOUTPUT", null, null }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 新生儿科护理记录单 - 单条记录的新增/修改窗体(由 frmNewBabyNurseRecord 以对话框打开; 记录对象 clsOrthopedicsNurseRecord_VO)
    /// </summary>
    public class frmNewBabyNurseRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmNewBabyNurseRecord_Con()
            : base("新生儿科护理记录单", typeof(clsOrthopedicsNurseRecord_VO), (enmDiseaseTrackType)(int)(enmRecordsType.YeSpecialNurseRecord), new string[][] {
                new string[] { "日龄", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "时间", "m_strPUPILDIAMETER1_VCHR", "m_strPUPILDIAMETER1_XML", "m_strPUPILDIAMETER1_RIGHT" },
                new string[] { "T℃", "m_strPUPILDIAMETER2_VCHR", "m_strPUPILDIAMETER2_XML", "m_strPUPILDIAMETER2_RIGHT" },
                new string[] { "P次/分", "m_strPUPILLIGHT1_VCHR", "m_strPUPILLIGHT1_XML", "m_strPUPILLIGHT1_RIGHT" },
                new string[] { "R次/分", "m_strPUPILLIGHT2_VCHR", "m_strPUPILLIGHT2_XML", "m_strPUPILLIGHT2_RIGHT" },
                new string[] { "喂养种类母乳", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "喂养种类人工", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "喂养种类混合", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "喂养方式直立", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "喂养方式怀抱", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "喂养方式卧式", "m_strPAIN_VCHR", "m_strPAIN_XML", "m_strPAIN_RIGHT" },
                new string[] { "反应", "m_strWOUNDDRESS_VCHR", "m_strWOUNDDRESS_XML", "m_strWOUNDDRESS_RIGHT" },
                new string[] { "哭声", "m_strLIMBCOLOR_VCHR", "m_strLIMBCOLOR_XML", "m_strLIMBCOLOR_RIGHT" },
                new string[] { "皮肤颜色", "m_strLIMBFEEL_VCHR", "m_strLIMBFEEL_XML", "m_strLIMBFEEL_RIGHT" },
                new string[] { "脐部情况", "m_strLIMBSWELL_VCHR", "m_strLIMBSWELL_XML", "m_strLIMBSWELL_RIGHT" },
                new string[] { "呕吐无", "m_strCASTIMMOBILIZATION_VCHR", "m_strCASTIMMOBILIZATION_XML", "m_strCASTIMMOBILIZATION_RIGHT" },
                new string[] { "呕吐有次", "m_strTRACTION_VCHR", "m_strTRACTION_XML", "m_strTRACTION_RIGHT" },
                new string[] { "大便次", "m_strPOSTURE_VCHR", "m_strPOSTURE_XML", "m_strPOSTURE_RIGHT" },
                new string[] { "小便次", "m_strTUBE_VCHR", "m_strTUBE_XML", "m_strTUBE_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "自定义3", "m_strCUSTOM3_VCHR", "m_strCUSTOM3_XML", "m_strCUSTOM3_RIGHT" },
                new string[] { "自定义4", "m_strCUSTOM4_VCHR", "m_strCUSTOM4_XML", "m_strCUSTOM4_RIGHT" },
                new string[] { "自定义5", "m_strCUSTOM5_VCHR", "m_strCUSTOM5_XML", "m_strCUSTOM5_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 新生婴儿护理记录 - 单条记录的新增/修改窗体(由 frmNewbornNurseRecord 以对话框打开; 记录对象 clsNewbornNurseRecord_VO)
    /// </summary>
    public class frmNewbornNurseRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmNewbornNurseRecord_Con()
            : base("新生婴儿护理记录", typeof(clsNewbornNurseRecord_VO), (enmDiseaseTrackType)(int)(enmRecordsType.NewbornNurseRecord), new string[][] {
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "左瞳孔直径", "m_strPUPILDIAMETERLEFT_VCHR", "m_strPUPILDIAMETERLEFT_XML", "m_strPUPILDIAMETERLEFT_RIGHT" },
                new string[] { "右瞳孔直径", "m_strPUPILDIAMETERRIGHT_VCHR", "m_strPUPILDIAMETERRIGHT_XML", "m_strPUPILDIAMETERRIGHT_RIGHT" },
                new string[] { "左瞳孔对光反射", "m_strPUPILLIGHTREFLEXLEFT_VCHR", "m_strPUPILLIGHTREFLEXLEFT_XML", "m_strPUPILLIGHTREFLEXLEFT_RIGHT" },
                new string[] { "右瞳孔对光反射", "m_strPUPILLIGHTREFLEXRIGHT_VCHR", "m_strPUPILLIGHTREFLEXRIGHT_XML", "m_strPUPILLIGHTREFLEXRIGHT_RIGHT" },
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "血氧饱和度%", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "进入内容", "m_strINCONTENT_VCHR", "m_strINCONTENT_XML", "m_strINCONTENT_RIGHT" },
                new string[] { "进入量", "m_strINAMOUNT_VCHR", "m_strINAMOUNT_XML", "m_strINAMOUNT_RIGHT" },
                new string[] { "出去内容", "m_strOUTCONTENT_VCHR", "m_strOUTCONTENT_XML", "m_strOUTCONTENT_RIGHT" },
                new string[] { "出去量", "m_strOUTAMOUNT_VCHR", "m_strOUTAMOUNT_XML", "m_strOUTAMOUNT_RIGHT" },
                new string[] { "喂养方式", "m_strFEEDWAY_VCHR", "m_strFEEDWAY_XML", "m_strFEEDWAY_RIGHT" },
                new string[] { "喂养类型", "m_strFEEDTYPE_VCHR", "m_strFEEDTYPE_XML", "m_strFEEDTYPE_RIGHT" },
                new string[] { "吸氧方式", "m_strOXYGENWAY_VCHR", "m_strOXYGENWAY_XML", "m_strOXYGENWAY_RIGHT" },
                new string[] { "吸氧流量L/min", "m_strOXYGENFLOW_VCHR", "m_strOXYGENFLOW_XML", "m_strOXYGENFLOW_RIGHT" },
                new string[] { "箱温", "m_strBOXTEMPERATURE_VCHR", "m_strBOXTEMPERATURE_XML", "m_strBOXTEMPERATURE_RIGHT" },
                new string[] { "箱湿度", "m_strBOXHUMIDITY_VCHR", "m_strBOXHUMIDITY_XML", "m_strBOXHUMIDITY_RIGHT" },
                new string[] { "光疗", "m_strPHOTOTHERAPY_VCHR", "m_strPHOTOTHERAPY_XML", "m_strPHOTOTHERAPY_RIGHT" },
                new string[] { "眼部保护", "m_strEYESPROTECT_VCHR", "m_strEYESPROTECT_XML", "m_strEYESPROTECT_RIGHT" },
                new string[] { "会阴保护", "m_strPERINEUMPROTECT_VCHR", "m_strPERINEUMPROTECT_XML", "m_strPERINEUMPROTECT_RIGHT" },
                new string[] { "脐部情况", "m_strNAVELINSTANCE_VCHR", "m_strNAVELINSTANCE_XML", "m_strNAVELINSTANCE_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 耳鼻喉护理记录单 - 单条记录的新增/修改窗体(由 frmNurseRecord_YX 以对话框打开; 记录对象 clsNurseVO_YX)
    /// </summary>
    public class frmNurseRecord_YX_Con : frmSpecialNurseRecordConBase
    {
        public frmNurseRecord_YX_Con(string p_strCustomColumn1)
            : base("耳鼻喉护理记录单", typeof(clsNurseVO_YX), (enmDiseaseTrackType)(int)(enmRecordsType.NurseRecord_YX), new string[][] {
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "SaO2  %", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "入内容", "m_strINCONTENT_VCHR", "m_strINCONTENT_XML", "m_strINCONTENT_RIGHT" },
                new string[] { "入量ml", "m_strINVOLUME_VCHR", "m_strINVOLUME_XML", "m_strINVOLUME_RIGHT" },
                new string[] { "出内容", "m_strOUTCONTENT_VCHR", "m_strOUTCONTENT_XML", "m_strOUTCONTENT_RIGHT" },
                new string[] { "出量ml", "m_strOUTVOLUME_VCHR", "m_strOUTVOLUME_XML", "m_strOUTVOLUME_RIGHT" },
                new string[] { "喂养方式", "m_strFEEDTYPE_VCHR", "m_strFEEDTYPE_XML", "m_strFEEDTYPE_RIGHT" },
                new string[] { "喂养种类", "m_strFEEDKIND_VCHR", "m_strFEEDKIND_XML", "m_strFEEDKIND_RIGHT" },
                new string[] { "吸氧方式", "m_strOINTYPE_VCHR", "m_strOINTYPE_XML", "m_strOINTYPE_RIGHT" },
                new string[] { "吸氧流量L/min", "m_strOINMUCH_VCHR", "m_strOINMUCH_XML", "m_strOINMUCH_RIGHT" },
                new string[] { "咳嗽", "m_strCOUGH_VCHR", "m_strCOUGH_XML", "m_strCOUGH_RIGHT" },
                new string[] { "补液", "m_strINFUSION_VCHR", "m_strINFUSION_XML", "m_strINFUSION_RIGHT" },
                new string[] { "HEATH", "m_strHEATH_VCHR", "m_strHEATH_XML", "m_strHEATH_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" },
                new string[] { "DIAGNOSE", "m_strDIAGNOSE_VCHR", "m_strDIAGNOSE_XML", "m_strDIAGNOSE_RIGHT" },
                new string[] { "留置针", "m_strNEEDLE_VCHR", null, null }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 下肢动脉硬化闭塞护理 - 单条记录的新增/修改窗体(由 frmObliterans 以对话框打开; 记录对象 clsObliterans_VO)
    /// </summary>
    public class frmObliterans_Con : frmSpecialNurseRecordConBase
    {
        public frmObliterans_Con(string p_strCustomColumn1, string p_strCustomColumn2, string p_strCustomColumn3, string p_strCustomColumn4, string p_strCustomColumn5, string p_strCustomColumn6)
            : base("下肢动脉硬化闭塞护理", typeof(clsObliterans_VO), (enmDiseaseTrackType)(int)((enmRecordsType)enmDiseaseTrackType.Obliterans), new string[][] {
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "输液", "m_strTNBLOOD_VCHR", "m_strTNBLOOD_XML", "m_strTNBLOOD_RIGHT" },
                new string[] { "输血", "m_strTNQUID_VCHR", "m_strTNQUID_XML", "m_strTNQUID_RIGHT" },
                new string[] { "口服", "m_strORAL_VCHR", "m_strORAL_XML", "m_strORAL_RIGHT" },
                new string[] { "尿", "m_strURINE_VCHR", "m_strURINE_XML", "m_strURINE_RIGHT" },
                new string[] { "自定义出量1", "m_strOUTCUSTOM1_VCHR", "m_strOUTCUSTOM1_XML", "m_strOUTCUSTOM1_RIGHT" },
                new string[] { "自定义出量2", "m_strOUTCUSTOM2_VCHR", "m_strOUTCUSTOM2_XML", "m_strOUTCUSTOM2_RIGHT" },
                new string[] { "肿胀", "m_strPUFF_VCHR", "m_strPUFF_XML", "m_strPUFF_RIGHT" },
                new string[] { "PAIN", "m_strPAIN_VCHR", "m_strPAIN_XML", "m_strPAIN_RIGHT" },
                new string[] { "患肢皮下温度", "m_strSKINTEMP_VCHR", "m_strSKINTEMP_XML", "m_strSKINTEMP_RIGHT" },
                new string[] { "四肢足背脉搏", "m_strFOURSPULSE_VCHR", "m_strFOURSPULSE_XML", "m_strFOURSPULSE_RIGHT" },
                new string[] { "UPTAKERATE", "m_strUPTAKERATE_VCHR", "m_strUPTAKERATE_XML", "m_strUPTAKERATE_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "自定义3", "m_strCUSTOM3_VCHR", "m_strCUSTOM3_XML", "m_strCUSTOM3_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" }
            }, new string[] { "m_strOUTCUSTOM1_NAME", "m_strOUTCUSTOM2_NAME", "m_strCUSTOM1_NAME", "m_strCUSTOM2_NAME", "m_strCUSTOM3_NAME" }, new string[] { p_strCustomColumn1, p_strCustomColumn2, p_strCustomColumn3, p_strCustomColumn4, p_strCustomColumn5 })
        {
        }
    }

    /// <summary>
    /// 骨科护理记录单 - 单条记录的新增/修改窗体(由 frmOrthopedicsNurseRecord 以对话框打开; 记录对象 clsOrthopedicsNurseRecord_VO)
    /// </summary>
    public class frmOrthopedicsNurseRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmOrthopedicsNurseRecord_Con()
            : base("骨科护理记录单", typeof(clsOrthopedicsNurseRecord_VO), (enmDiseaseTrackType)(int)(enmRecordsType.NurseSpecialOrthopedicsRecord), new string[][] {
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "瞳孔直径mm左", "m_strPUPILDIAMETER1_VCHR", "m_strPUPILDIAMETER1_XML", "m_strPUPILDIAMETER1_RIGHT" },
                new string[] { "瞳孔直径mm右", "m_strPUPILDIAMETER2_VCHR", "m_strPUPILDIAMETER2_XML", "m_strPUPILDIAMETER2_RIGHT" },
                new string[] { "瞳孔对光反射左", "m_strPUPILLIGHT1_VCHR", "m_strPUPILLIGHT1_XML", "m_strPUPILLIGHT1_RIGHT" },
                new string[] { "瞳孔对光反射右", "m_strPUPILLIGHT2_VCHR", "m_strPUPILLIGHT2_XML", "m_strPUPILLIGHT2_RIGHT" },
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "血氧饱和度%", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "疼痛", "m_strPAIN_VCHR", "m_strPAIN_XML", "m_strPAIN_RIGHT" },
                new string[] { "伤口敷料", "m_strWOUNDDRESS_VCHR", "m_strWOUNDDRESS_XML", "m_strWOUNDDRESS_RIGHT" },
                new string[] { "患肢颜色", "m_strLIMBCOLOR_VCHR", "m_strLIMBCOLOR_XML", "m_strLIMBCOLOR_RIGHT" },
                new string[] { "患肢感觉", "m_strLIMBFEEL_VCHR", "m_strLIMBFEEL_XML", "m_strLIMBFEEL_RIGHT" },
                new string[] { "患肢肿胀", "m_strLIMBSWELL_VCHR", "m_strLIMBSWELL_XML", "m_strLIMBSWELL_RIGHT" },
                new string[] { "石膏固定", "m_strCASTIMMOBILIZATION_VCHR", "m_strCASTIMMOBILIZATION_XML", "m_strCASTIMMOBILIZATION_RIGHT" },
                new string[] { "牵引", "m_strTRACTION_VCHR", "m_strTRACTION_XML", "m_strTRACTION_RIGHT" },
                new string[] { "体位", "m_strPOSTURE_VCHR", "m_strPOSTURE_XML", "m_strPOSTURE_RIGHT" },
                new string[] { "引流管", "m_strTUBE_VCHR", "m_strTUBE_XML", "m_strTUBE_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "自定义3", "m_strCUSTOM3_VCHR", "m_strCUSTOM3_XML", "m_strCUSTOM3_RIGHT" },
                new string[] { "自定义4", "m_strCUSTOM4_VCHR", "m_strCUSTOM4_XML", "m_strCUSTOM4_RIGHT" },
                new string[] { "自定义5", "m_strCUSTOM5_VCHR", "m_strCUSTOM5_XML", "m_strCUSTOM5_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 儿科护理记录 - 单条记录的新增/修改窗体(由 frmPaediatricsNurseRecord 以对话框打开; 记录对象 clsPaediatricsNurseRecord_VO)
    /// </summary>
    public class frmPaediatricsNurseRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmPaediatricsNurseRecord_Con()
            : base("儿科护理记录", typeof(clsPaediatricsNurseRecord_VO), (enmDiseaseTrackType)(int)(enmRecordsType.Nurse_Pediatricsnurse_Record), new string[][] {
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "血氧饱和度%", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "饮食", "m_strDIET_VCHR", "m_strDIET_XML", "m_strDIET_RIGHT" },
                new string[] { "吸氧方式", "m_strOXYGENWAY_VCHR", "m_strOXYGENWAY_XML", "m_strOXYGENWAY_RIGHT" },
                new string[] { "吸氧流量L/min", "m_strOXYGENFLOW_VCHR", "m_strOXYGENFLOW_XML", "m_strOXYGENFLOW_RIGHT" },
                new string[] { "咳嗽", "m_strCOUGH_VCHR", "m_strCOUGH_XML", "m_strCOUGH_RIGHT" },
                new string[] { "吐痰", "m_strEXPECTORATION_VCHR", "m_strEXPECTORATION_XML", "m_strEXPECTORATION_RIGHT" },
                new string[] { "大便性质", "m_strSTOOLCHARACTER_VCHR", "m_strSTOOLCHARACTER_XML", "m_strSTOOLCHARACTER_RIGHT" },
                new string[] { "大便次数", "m_strSTOOLVIEWS_VCHR", "m_strSTOOLVIEWS_XML", "m_strSTOOLVIEWS_RIGHT" },
                new string[] { "大便量", "m_strSTOOLVOLUME_VCHR", "m_strSTOOLVOLUME_XML", "m_strSTOOLVOLUME_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 护理记录（肾内科） - 单条记录的新增/修改窗体(由 frmRenalMedicine 以对话框打开; 记录对象 clsRenalMedicineVO)
    /// </summary>
    public class frmRenalMedicine_Con : frmSpecialNurseRecordConBase
    {
        public frmRenalMedicine_Con()
            : base("护理记录（肾内科）", typeof(clsRenalMedicineVO), (enmDiseaseTrackType)(int)(enmRecordsType.RENALMEDICINERECORD), new string[][] {
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "瞳孔直径mm左", "m_strPUPILDIAMETER1_VCHR", "m_strPUPILDIAMETER1_XML", "m_strPUPILDIAMETER1_RIGHT" },
                new string[] { "瞳孔直径mm右", "m_strPUPILDIAMETER2_VCHR", "m_strPUPILDIAMETER2_XML", "m_strPUPILDIAMETER2_RIGHT" },
                new string[] { "瞳孔对光反射左", "m_strPUPILLIGHT1_VCHR", "m_strPUPILLIGHT1_XML", "m_strPUPILLIGHT1_RIGHT" },
                new string[] { "瞳孔对光反射右", "m_strPUPILLIGHT2_VCHR", "m_strPUPILLIGHT2_XML", "m_strPUPILLIGHT2_RIGHT" },
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "血氧饱和度%", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "尿路刺激征", "m_strIRRITATION_VCHR", "m_strIRRITATION_XML", "m_strIRRITATION_RIGHT" },
                new string[] { "皮肤情况", "m_strSKIN_VCHR", "m_strSKIN_XML", "m_strSKIN_RIGHT" },
                new string[] { "水肿", "m_strEDEMA_VCHR", "m_strEDEMA_XML", "m_strEDEMA_RIGHT" },
                new string[] { "乏力", "m_strWEAK_VCHR", "m_strWEAK_XML", "m_strWEAK_RIGHT" },
                new string[] { "体重kg", "m_strWEIGHT_VCHR", "m_strWEIGHT_XML", "m_strWEIGHT_RIGHT" },
                new string[] { "吸氧L/min", "m_strOXYGEN_VCHR", "m_strOXYGEN_XML", "m_strOXYGEN_RIGHT" },
                new string[] { "胸闷", "m_strFROWSTY_VCHR", "m_strFROWSTY_XML", "m_strFROWSTY_RIGHT" },
                new string[] { "气促", "m_strSHORTNESS_VCHR", "m_strSHORTNESS_XML", "m_strSHORTNESS_RIGHT" },
                new string[] { "咳嗽咳痰", "m_strCOUGHSPUTUM_VCHR", "m_strCOUGHSPUTUM_XML", "m_strCOUGHSPUTUM_RIGHT" },
                new string[] { "自定义", "m_strCUSTOM_VCHR", "m_strCUSTOM_XML", "m_strCUSTOM_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" },
                new string[] { "入量", "m_strINTAKE", null, null },
                new string[] { "出量", "m_strOUTPUT", null, null }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 神经内外科护理记录单 - 单条记录的新增/修改窗体(由 frmSJNWKNurseRecord 以对话框打开; 记录对象 clsOrthopedicsNurseRecord_VO)
    /// </summary>
    public class frmSJNWKNurseRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmSJNWKNurseRecord_Con()
            : base("神经内外科护理记录单", typeof(clsOrthopedicsNurseRecord_VO), (enmDiseaseTrackType)(int)(enmRecordsType.ORTHOPEDICS_NURSERECORD_DETAIL), new string[][] {
                new string[] { "T℃", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "P次/min", "m_strPUPILDIAMETER1_VCHR", "m_strPUPILDIAMETER1_XML", "m_strPUPILDIAMETER1_RIGHT" },
                new string[] { "R次/min", "m_strPUPILDIAMETER2_VCHR", "m_strPUPILDIAMETER2_XML", "m_strPUPILDIAMETER2_RIGHT" },
                new string[] { "BP  mmHg", "m_strPUPILLIGHT1_VCHR", "m_strPUPILLIGHT1_XML", "m_strPUPILLIGHT1_RIGHT" },
                new string[] { "SPO2%", "m_strPUPILLIGHT2_VCHR", "m_strPUPILLIGHT2_XML", "m_strPUPILLIGHT2_RIGHT" },
                new string[] { "宫缩无", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "宫缩有强度", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "宫缩有持续/间歇(s/min)", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "宫颈扩张", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "宫颈评分", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "先露高低", "m_strPAIN_VCHR", "m_strPAIN_XML", "m_strPAIN_RIGHT" },
                new string[] { "胎心次/分", "m_strWOUNDDRESS_VCHR", "m_strWOUNDDRESS_XML", "m_strWOUNDDRESS_RIGHT" },
                new string[] { "胎膜", "m_strLIMBCOLOR_VCHR", "m_strLIMBCOLOR_XML", "m_strLIMBCOLOR_RIGHT" },
                new string[] { "羊水性状", "m_strLIMBFEEL_VCHR", "m_strLIMBFEEL_XML", "m_strLIMBFEEL_RIGHT" },
                new string[] { "胎方位", "m_strLIMBSWELL_VCHR", "m_strLIMBSWELL_XML", "m_strLIMBSWELL_RIGHT" },
                new string[] { "检查方式", "m_strCASTIMMOBILIZATION_VCHR", "m_strCASTIMMOBILIZATION_XML", "m_strCASTIMMOBILIZATION_RIGHT" },
                new string[] { "胎动/次", "m_strTRACTION_VCHR", "m_strTRACTION_XML", "m_strTRACTION_RIGHT" },
                new string[] { "大便次", "m_strPOSTURE_VCHR", "m_strPOSTURE_XML", "m_strPOSTURE_RIGHT" },
                new string[] { "小便次", "m_strTUBE_VCHR", "m_strTUBE_XML", "m_strTUBE_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "自定义3", "m_strCUSTOM3_VCHR", "m_strCUSTOM3_XML", "m_strCUSTOM3_RIGHT" },
                new string[] { "自定义4", "m_strCUSTOM4_VCHR", "m_strCUSTOM4_XML", "m_strCUSTOM4_RIGHT" },
                new string[] { "自定义5", "m_strCUSTOM5_VCHR", "m_strCUSTOM5_XML", "m_strCUSTOM5_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 护理记录（心胸外科） - 单条记录的新增/修改窗体(由 frmThoracicSurgeons 以对话框打开; 记录对象 clsThoracicSurgeons_VO)
    /// </summary>
    public class frmThoracicSurgeons_Con : frmSpecialNurseRecordConBase
    {
        public frmThoracicSurgeons_Con()
            : base("护理记录（心胸外科）", typeof(clsThoracicSurgeons_VO), (enmDiseaseTrackType)(int)(enmRecordsType.ThoracicSurgeons), new string[][] {
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "瞳孔直径mm左", "m_strPUPILDIAMETER1_VCHR", "m_strPUPILDIAMETER1_XML", "m_strPUPILDIAMETER1_RIGHT" },
                new string[] { "瞳孔直径mm右", "m_strPUPILDIAMETER2_VCHR", "m_strPUPILDIAMETER2_XML", "m_strPUPILDIAMETER2_RIGHT" },
                new string[] { "瞳孔对光反射左", "m_strPUPILLIGHT1_VCHR", "m_strPUPILLIGHT1_XML", "m_strPUPILLIGHT1_RIGHT" },
                new string[] { "瞳孔对光反射右", "m_strPUPILLIGHT2_VCHR", "m_strPUPILLIGHT2_XML", "m_strPUPILLIGHT2_RIGHT" },
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "血氧饱和度%", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "伤口疼痛", "m_strCATHETER1_VCHR", "m_strCATHETER1_XML", "m_strCATHETER1_RIGHT" },
                new string[] { "伤口敷料", "m_strCATHETER2_VCHR", "m_strCATHETER2_XML", "m_strCATHETER2_RIGHT" },
                new string[] { "胸部症状", "m_strCATHETER3_VCHR", "m_strCATHETER3_XML", "m_strCATHETER3_RIGHT" },
                new string[] { "排痰护理", "m_strCATHETER4_VCHR", "m_strCATHETER4_XML", "m_strCATHETER4_RIGHT" },
                new string[] { "胸腔水闭柱式波引动流瓶", "m_strCATHETER5_VCHR", "m_strCATHETER5_XML", "m_strCATHETER5_RIGHT" },
                new string[] { "受压皮肤情况", "m_strCATHETER6_VCHR", "m_strCATHETER6_XML", "m_strCATHETER6_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" },
                new string[] { "入量", "m_strINTAKE", null, null },
                new string[] { "出量", "m_strOUTPUT", null, null }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 甲状腺护理记录单 - 单条记录的新增/修改窗体(由 frmThyroidRecord 以对话框打开; 记录对象 clsThyroidRecord_VO)
    /// </summary>
    public class frmThyroidRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmThyroidRecord_Con(string p_strCustomColumn1)
            : base("甲状腺护理记录单", typeof(clsThyroidRecord_VO), (enmDiseaseTrackType)(int)(enmRecordsType.产妇产后访视记录单), new string[][] {
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "BpmmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "输液", "m_strTNBLOOD_VCHR", "m_strTNBLOOD_XML", "m_strTNBLOOD_RIGHT" },
                new string[] { "输血", "m_strTNIQUID_VCHR", "m_strTNIQUID_XML", "m_strTNIQUID_RIGHT" },
                new string[] { "口服", "m_strORAL_VCHR", "m_strORAL_XML", "m_strORAL_RIGHT" },
                new string[] { "尿", "m_strURINE_VCHR", "m_strURINE_XML", "m_strURINE_RIGHT" },
                new string[] { "颈部引流管", "m_strCERVICALTAP_VCHR", "m_strCERVICALTAP_XML", "m_strCERVICALTAP_RIGHT" },
                new string[] { "自定义出量1", "m_strOUTCUSTOM1_VCHR", "m_strOUTCUSTOM1_XML", "m_strOUTCUSTOM1_RIGHT" },
                new string[] { "颈部肿物", "m_strNECKMASS_VCHR", "m_strNECKMASS_XML", "m_strNECKMASS_RIGHT" },
                new string[] { "疼痛", "m_strPAIN_VCHR", "m_strPAIN_XML", "m_strPAIN_RIGHT" },
                new string[] { "敷料", "m_strDRESSING_VCHR", "m_strDRESSING_XML", "m_strDRESSING_RIGHT" },
                new string[] { "颈部肿胀", "m_strSWOLLENNECK_VCHR", "m_strSWOLLENNECK_XML", "m_strSWOLLENNECK_RIGHT" },
                new string[] { "声音嘶哑", "m_strHOARSENESS_VCHR", "m_strHOARSENESS_XML", "m_strHOARSENESS_RIGHT" },
                new string[] { "手足抽搐", "m_strTETANY_VCHR", "m_strTETANY_XML", "m_strTETANY_RIGHT" },
                new string[] { "呼吸困难", "m_strDIFFICULTYBREATHING_VCHR", "m_strDIFFICULTYBREATHING_XML", "m_strDIFFICULTYBREATHING_RIGHT" },
                new string[] { "进食呛咳", "m_strEATCOUGH_VCHR", "m_strEATCOUGH_XML", "m_strEATCOUGH_RIGHT" },
                new string[] { "病情记录", "m_strPATHOGRAPHY_VCHR", "m_strPATHOGRAPHY_XML", "m_strPATHOGRAPHY_RIGHT" }
            }, new string[] { "m_strOUTCUSTOM1_NAME" }, new string[] { p_strCustomColumn1 })
        {
        }
    }

    /// <summary>
    /// 泌尿外科护理记录单 - 单条记录的新增/修改窗体(由 frmUrologyNurseRecord 以对话框打开; 记录对象 clsUrologyNurseRecord_VO)
    /// </summary>
    public class frmUrologyNurseRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmUrologyNurseRecord_Con()
            : base("泌尿外科护理记录单", typeof(clsUrologyNurseRecord_VO), (enmDiseaseTrackType)(int)(enmRecordsType.NurseRecord), new string[][] {
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "瞳孔直径mm左", "m_strPUPILDIAMETER1_VCHR", "m_strPUPILDIAMETER1_XML", "m_strPUPILDIAMETER1_RIGHT" },
                new string[] { "瞳孔直径mm右", "m_strPUPILDIAMETER2_VCHR", "m_strPUPILDIAMETER2_XML", "m_strPUPILDIAMETER2_RIGHT" },
                new string[] { "瞳孔对光反射左", "m_strPUPILLIGHT1_VCHR", "m_strPUPILLIGHT1_XML", "m_strPUPILLIGHT1_RIGHT" },
                new string[] { "瞳孔对光反射右", "m_strPUPILLIGHT2_VCHR", "m_strPUPILLIGHT2_XML", "m_strPUPILLIGHT2_RIGHT" },
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "血氧饱和度%", "m_strBLOODOXYGEN_VCHR", "m_strBLOODOXYGEN_XML", "m_strBLOODOXYGEN_RIGHT" },
                new string[] { "伤口疼痛", "m_strWOUNDPAIN_VCHR", "m_strWOUNDPAIN_XML", "m_strWOUNDPAIN_RIGHT" },
                new string[] { "伤口敷料", "m_strWOUNDDRESS_VCHR", "m_strWOUNDDRESS_XML", "m_strWOUNDDRESS_RIGHT" },
                new string[] { "留置尿管", "m_strCATHETER_VCHR", "m_strCATHETER_XML", "m_strCATHETER_RIGHT" },
                new string[] { "膀胱冲洗持续", "m_strCONTINUOUSIRRIGATION_VCHR", "m_strCONTINUOUSIRRIGATION_XML", "m_strCONTINUOUSIRRIGATION_RIGHT" },
                new string[] { "膀胱冲洗间断", "m_strINTERMITTENTIRRIGATION_VCHR", "m_strINTERMITTENTIRRIGATION_XML", "m_strINTERMITTENTIRRIGATION_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" },
                new string[] { "入量", "m_strINTAKE", null, null },
                new string[] { "出量", "m_strOUTPUT", null, null }
            }, new string[] {  }, new string[] {  })
        {
        }
    }

    /// <summary>
    /// 静脉曲张护理记录单 - 单条记录的新增/修改窗体(由 frmVaricosityRecord 以对话框打开; 记录对象 clsVaricosityRecord_VO)
    /// </summary>
    public class frmVaricosityRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmVaricosityRecord_Con(string p_strCustomColumn1, string p_strCustomColumn2, string p_strCustomColumn3, string p_strCustomColumn4, string p_strCustomColumn5, string p_strCustomColumn6)
            : base("静脉曲张护理记录单", typeof(clsVaricosityRecord_VO), (enmDiseaseTrackType)(int)(enmRecordsType.VaricosityRecord), new string[][] {
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "输血", "m_strTNBLOOD_VCHR", "m_strTNBLOOD_XML", "m_strTNBLOOD_RIGHT" },
                new string[] { "输液", "m_strTNIQUID_VCHR", "m_strTNIQUID_XML", "m_strTNIQUID_RIGHT" },
                new string[] { "口服", "m_strORAL_VCHR", "m_strORAL_XML", "m_strORAL_RIGHT" },
                new string[] { "尿管", "m_strURINE_VCHR", "m_strURINE_XML", "m_strURINE_RIGHT" },
                new string[] { "自定义出量1", "m_strOUTCUSTOM1_VCHR", "m_strOUTCUSTOM1_XML", "m_strOUTCUSTOM1_RIGHT" },
                new string[] { "自定义出量2", "m_strOUTCUSTOM2_VCHR", "m_strOUTCUSTOM2_XML", "m_strOUTCUSTOM2_RIGHT" },
                new string[] { "下肢静脉显露", "m_strLowerLimbVeinRevealed_VCHR", "m_strLowerLimbVeinRevealed_XML", "m_strLowerLimbVeinRevealed_RIGHT" },
                new string[] { "敷料", "m_strDRESSING_VCHR", "m_strDRESSING_XML", "m_strDRESSING_RIGHT" },
                new string[] { "弹性绷带包扎", "m_strElasticBandage_VCHR", "m_strElasticBandage_XML", "m_strElasticBandage_RIGHT" },
                new string[] { "末梢循环", "m_strPeripheralCirculation_VCHR", "m_strPeripheralCirculation_XML", "m_strPeripheralCirculation_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "自定义3", "m_strCUSTOM3_VCHR", "m_strCUSTOM3_XML", "m_strCUSTOM3_RIGHT" },
                new string[] { "自定义4", "m_strCUSTOM4_VCHR", "m_strCUSTOM4_XML", "m_strCUSTOM4_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" }
            }, new string[] { "m_strOUTCUSTOM1_NAME", "m_strOUTCUSTOM2_NAME", "m_strCUSTOM1_NAME", "m_strCUSTOM2_NAME", "m_strCUSTOM3_NAME", "m_strCUSTOM4_NAME" }, new string[] { p_strCustomColumn1, p_strCustomColumn2, p_strCustomColumn3, p_strCustomColumn4, p_strCustomColumn5, p_strCustomColumn6 })
        {
        }
    }

    /// <summary>
    /// 深静脉血栓护理记录单 - 单条记录的新增/修改窗体(由 frmVeinRecord 以对话框打开; 记录对象 clsVeinRecord_VO)
    /// </summary>
    public class frmVeinRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmVeinRecord_Con(string p_strCustomColumn1, string p_strCustomColumn2, string p_strCustomColumn3, string p_strCustomColumn4, string p_strCustomColumn5, string p_strCustomColumn6)
            : base("深静脉血栓护理记录单", typeof(clsVeinRecord_VO), (enmDiseaseTrackType)(int)(enmRecordsType.VeinRecord), new string[][] {
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "输液", "m_strTNBLOOD_VCHR", "m_strTNBLOOD_XML", "m_strTNBLOOD_RIGHT" },
                new string[] { "输血", "m_strTNQUID_VCHR", "m_strTNQUID_XML", "m_strTNQUID_RIGHT" },
                new string[] { "口服", "m_strORAL_VCHR", "m_strORAL_XML", "m_strORAL_RIGHT" },
                new string[] { "尿", "m_strURINE_VCHR", "m_strURINE_XML", "m_strURINE_RIGHT" },
                new string[] { "自定义出量1", "m_strOUTCUSTOM1_VCHR", "m_strOUTCUSTOM1_XML", "m_strOUTCUSTOM1_RIGHT" },
                new string[] { "自定义出量2", "m_strOUTCUSTOM2_VCHR", "m_strOUTCUSTOM2_XML", "m_strOUTCUSTOM2_RIGHT" },
                new string[] { "肿胀", "m_strPUFF_VCHR", "m_strPUFF_XML", "m_strPUFF_RIGHT" },
                new string[] { "患肢皮下温度", "m_strSKINTEMP_VCHR", "m_strSKINTEMP_XML", "m_strSKINTEMP_RIGHT" },
                new string[] { "左", "m_strLIMBLEFT_VCHR", "m_strLIMBLEFT_XML", "m_strLIMBLEFT_RIGHT" },
                new string[] { "右", "m_strLIMBRIGHT_VCHR", "m_strLIMBRIGHT_XML", "m_strLIMBRIGHT_RIGHT" },
                new string[] { "足背动脉搏动", "m_strFOURSPULSE_VCHR", "m_strFOURSPULSE_XML", "m_strFOURSPULSE_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "自定义3", "m_strCUSTOM3_VCHR", "m_strCUSTOM3_XML", "m_strCUSTOM3_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" }
            }, new string[] { "m_strOUTCUSTOM1_NAME", "m_strOUTCUSTOM2_NAME", "m_strCUSTOM1_NAME", "m_strCUSTOM2_NAME", "m_strCUSTOM3_NAME" }, new string[] { p_strCustomColumn1, p_strCustomColumn2, p_strCustomColumn3, p_strCustomColumn4, p_strCustomColumn5 })
        {
        }
    }

    /// <summary>
    /// 普外科护理记录（动静脉内萎缩） - 单条记录的新增/修改窗体(由 frmVesselShrinkRecord 以对话框打开; 记录对象 clsVesselShrinkRecord_VO)
    /// </summary>
    public class frmVesselShrinkRecord_Con : frmSpecialNurseRecordConBase
    {
        public frmVesselShrinkRecord_Con(string p_strCustomColumn1, string p_strCustomColumn2, string p_strCustomColumn3, string p_strCustomColumn4, string p_strCustomColumn5, string p_strCustomColumn6)
            : base("普外科护理记录（动静脉内萎缩）", typeof(clsVesselShrinkRecord_VO), (enmDiseaseTrackType)(int)(enmRecordsType.VesselShrinkRecord), new string[][] {
                new string[] { "T℃", "m_strTEMPERATURE_VCHR", "m_strTEMPERATURE_XML", "m_strTEMPERATURE_RIGHT" },
                new string[] { "P/HR次/分", "m_strPULSE_VCHR", "m_strPULSE_XML", "m_strPULSE_RIGHT" },
                new string[] { "R次/分", "m_strBREATHING_VCHR", "m_strBREATHING_XML", "m_strBREATHING_RIGHT" },
                new string[] { "Bp mmHg", "m_strBLOODPRESS_VCHR", "m_strBLOODPRESS_XML", "m_strBLOODPRESS_RIGHT" },
                new string[] { "意识", "m_strCONSCIOUS_VCHR", "m_strCONSCIOUS_XML", "m_strCONSCIOUS_RIGHT" },
                new string[] { "输液", "m_strTNBLOOD_VCHR", "m_strTNBLOOD_XML", "m_strTNBLOOD_RIGHT" },
                new string[] { "输血", "m_strTNIQUID_VCHR", "m_strTNIQUID_XML", "m_strTNIQUID_RIGHT" },
                new string[] { "口服", "m_strORAL_VCHR", "m_strORAL_XML", "m_strORAL_RIGHT" },
                new string[] { "尿", "m_strURINE_VCHR", "m_strURINE_XML", "m_strURINE_RIGHT" },
                new string[] { "自定义出量1", "m_strOUTCUSTOM1_VCHR", "m_strOUTCUSTOM1_XML", "m_strOUTCUSTOM1_RIGHT" },
                new string[] { "自定义出量2", "m_strOUTCUSTOM2_VCHR", "m_strOUTCUSTOM2_XML", "m_strOUTCUSTOM2_RIGHT" },
                new string[] { "患肢肿胀", "m_strLIMBSWELLING_VCHR", "m_strLIMBSWELLING_XML", "m_strLIMBSWELLING_RIGHT" },
                new string[] { "内患处震荡感", "m_strTREMBLE_VCHR", "m_strTREMBLE_XML", "m_strTREMBLE_RIGHT" },
                new string[] { "疼痛", "m_strPAIN_VCHR", "m_strPAIN_XML", "m_strPAIN_RIGHT" },
                new string[] { "敷料", "m_strDRESSING_VCHR", "m_strDRESSING_XML", "m_strDRESSING_RIGHT" },
                new string[] { "自定义1", "m_strCUSTOM1_VCHR", "m_strCUSTOM1_XML", "m_strCUSTOM1_RIGHT" },
                new string[] { "自定义2", "m_strCUSTOM2_VCHR", "m_strCUSTOM2_XML", "m_strCUSTOM2_RIGHT" },
                new string[] { "自定义3", "m_strCUSTOM3_VCHR", "m_strCUSTOM3_XML", "m_strCUSTOM3_RIGHT" },
                new string[] { "自定义4", "m_strCUSTOM4_VCHR", "m_strCUSTOM4_XML", "m_strCUSTOM4_RIGHT" },
                new string[] { "特殊情况记录", "m_strSPECIAL_VCHR", "m_strSPECIAL_XML", "m_strSPECIAL_RIGHT" }
            }, new string[] { "m_strOUTCUSTOM1_NAME", "m_strOUTCUSTOM2_NAME", "m_strCUSTOM1_NAME", "m_strCUSTOM2_NAME", "m_strCUSTOM3_NAME", "m_strCUSTOM4_NAME" }, new string[] { p_strCustomColumn1, p_strCustomColumn2, p_strCustomColumn3, p_strCustomColumn4, p_strCustomColumn5, p_strCustomColumn6 })
        {
        }
    }

}
