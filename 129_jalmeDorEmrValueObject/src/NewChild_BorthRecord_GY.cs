using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// Newborn delivery record. Strings start as string.Empty and DateTime fields as
    /// DateTime.MinValue, so on a freshly built record unfilled values are empty or minimum, never
    /// null. m_intSTATUS and m_lngSEQUENCE_INT start at 0. Coded choices are stored as text in
    /// string fields, so this class enforces no range on them.
    /// </summary>
    [Serializable]
    public class clsNewChild_BorthRecordValue_GY : clsTrackRecordContent
    {
        #region 字段定义
        /// <summary>
        /// 当前记录单的状态,0-草添加，1-正式已保存
        /// </summary>
        public int m_intSTATUS = 0;

        /// <summary>
        /// 制作该记录单的顺序标志(针对同时添加记录单的时序问题)
        /// </summary>
        public long m_lngSEQUENCE_INT = 0;

        /// <summary>
        /// 注册ID
        /// </summary>
        public string m_strREGISTERID_CHR = string.Empty;

        /// <summary>
        /// 医保流水号
        /// </summary>
        public string m_strINPATIENTID = string.Empty;

        // <summary>
        // 入院时间
        // </summary>
        public DateTime m_dtmINPATIENTDATE = DateTime.MinValue;

        /// <summary>
        /// 窗体建立时间
        /// </summary>
        public DateTime m_dtmCREATEDATE = DateTime.MinValue;

        /// <summary>
        /// 首次建档时间
        /// </summary>
        public DateTime m_dtmOPENDATE = DateTime.MinValue;

        /// <summary>
        /// 年月日
        /// </summary>
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;



        /// <summary>
        /// 创建人
        /// </summary>
        public string m_strCREATEUSERID = string.Empty;

        /// <summary>
        /// 死亡原因

        /// </summary>
        public string m_strCONFIRMREASON = string.Empty;

        /// <summary>
        /// 死亡原因XML

        /// </summary>
        public string m_strCONFIRMREASONXML = string.Empty;

        /// <summary>
        /// 第一次打印时间
        /// </summary>
        public DateTime m_dtmFIRSTPRINTDATE = DateTime.MinValue; 
                
        /// <summary>
        /// 停用时间
        /// </summary>
        public DateTime m_dtmDEACTIVEDDATE = DateTime.MinValue;

        /// <summary>
        /// 停用操作人
        /// </summary>
        public string m_strDEACTIVEDOPERATORID = string.Empty;

        /// <summary>
        /// 修改日期
        /// </summary>
        public DateTime m_dtmMODIFYDATE = DateTime.MinValue;

        /// <summary>
        /// 修改操作员
        /// </summary>
        public string m_strMODIFYUSERID = string.Empty;

        /// <summary>
        /// 孕周
        /// </summary>
        public string m_strYUNZHOU_VCHR = string.Empty;

        /// <summary>
        ///  产妇分娩方式-经阴道自然分娩|0	剖宫产|1	
        /// </summary>
        public string m_strCHANTYPE_VCHR = string.Empty;

        /// <summary>
        /// 分娩方式-顺产|0	              民族国家|1	

        /// </summary>
        public string m_strCHANMETHOD_VCHR = string.Empty;

        /// <summary>
        /// 胎盘娩出-自然|0手助|1
        /// </summary>
        public string m_strBORTHQINQUAN_VCHR = string.Empty;

        /// <summary>
        /// 新生婴儿性别-正常胎方位|0	反常胎位|1
        /// </summary>
        public string m_strBABYSEX_VCHR = string.Empty;

        /// <summary>
        /// 新生儿体重-正常|0	不正常|1
        /// </summary>
        public string m_strBABYWEIGHT_VCHR = string.Empty;

        /// <summary>
        /// 涎带情况-未脱或部分脱出|0 完全脱出|1
        /// </summary>
        public string m_strDIETAI_VCHR = string.Empty;

        /// <summary>
        /// 阴道出血|0  衰竭|1  撕裂|2
        /// </summary>
        public string m_strQINRUANTAI_VCHR = string.Empty;

        /// <summary>
        /// 1分钟Apgar评分-自动带.心率|0	呼吸|1	肌张力|2	反射|3	 肤色|4	
        /// 
        /// </summary>
        public string m_strONEMIN1_VCHR = string.Empty;
        /// <summary>
        /// The numbered fields continue the five items listed for m_strONEMIN1_VCHR, followed by
        /// one unnumbered field. Apgar scores each item 0 to 2, so a complete score lies between 0
        /// and 10; for example, 2, 2, 1, 2, 1 gives 8. Values are strings, so any sum needs
        /// parsing, and an empty field means not entered.
        /// </summary>
        public string m_strONEMIN2_VCHR = string.Empty;
        public string m_strONEMIN3_VCHR = string.Empty;
        public string m_strONEMIN4_VCHR = string.Empty;
        public string m_strONEMIN5_VCHR = string.Empty;
        public string m_strONEMIN_VCHR = string.Empty;

        /// <summary>
        /// 5分钟Apgar评分-心率|0	呼吸|1	肌张力|2	反射|3	 肤色|4	
        /// 
        /// </summary>
        public string m_strFIVEMIN1_VCHR = string.Empty;
        /// <summary>
        /// Same layout as the one-minute group: four more numbered item fields, then one unnumbered
        /// field.
        /// </summary>
        public string m_strFIVEMIN2_VCHR = string.Empty;
        public string m_strFIVEMIN3_VCHR = string.Empty;
        public string m_strFIVEMIN4_VCHR = string.Empty;
        public string m_strFIVEMIN5_VCHR = string.Empty;
        public string m_strFIVEMIN_VCHR = string.Empty;

        /// <summary>
        /// 经过1分钟抢救30秒内仍无自主呼吸，用复苏囊加压给氧后的Apgar评分-心率|0	呼吸|1	肌张力|2	反射|3	 肤色|4	
        /// </summary>
        public string m_strINHOUSEMIN1_VCHR = string.Empty;
        /// <summary>
        /// Same layout again, for the score taken after bag-mask resuscitation.
        /// </summary>
        public string m_strINHOUSEMIN2_VCHR = string.Empty;
        public string m_strINHOUSEMIN3_VCHR = string.Empty;
        public string m_strINHOUSEMIN4_VCHR = string.Empty;
        public string m_strINHOUSEMIN5_VCHR = string.Empty;
        public string m_strINHOUSEMIN_VCHR = string.Empty;

        /// <summary>
        /// 经过1分钟抢救30秒内仍无自主呼吸，用复苏囊加压给氧后的时间
        /// </summary>
        public string m_strINHOMETIME_VCHR = string.Empty;

        /// <summary>
        /// 产时/产后性别-前中后囟|0	性别|1	身长|2	头围|3	胸围|4	
        /// </summary>
        public string m_strSHIN_VCHR = string.Empty;
        public string m_strKUSHEN_VCHR = string.Empty;
        public string m_strHEADWEI_VCHR = string.Empty;
        public string m_strXIONWEI_VCHR = string.Empty;
        public string m_strTILENGTH_VCHR = string.Empty;
        public string m_strKOUQIAN_VCHR = string.Empty;

        /// <summary>
        /// 心-除外有先天心脏病|0	肺-除外自主呼吸不良|1	肝-除外元结合胆红素<34uml/L|2	新生儿血|3	
        /// </summary>
        public string m_strHEART_VCHR = string.Empty;
        public string m_strFEI_VCHR = string.Empty;
        public string m_strGAN_VCHR = string.Empty;
        public string m_strBI_VCHR = string.Empty;
        public string m_strYLB_VCHR = string.Empty;
        public string m_strSHIZHI_VCHR = string.Empty;
        public string m_strSZQ_VCHR = string.Empty;
        public string m_strGANMEN_VCHR = string.Empty;
        public string m_strJIDAI_VCHR = string.Empty;

        /// <summary>
        /// 处理方法：是否室质外转ICU-直接外出|0	门诊检验及预约患儿检查|1	准备出院|2	直接回病室|3	会MDT诊室1转2患儿外转呼吸科4	
        /// 光疗5	输液6	其他7	 同住院号|0	无|1	请耳鼻喉科|0	无|1	
        /// 请眼科会诊|2	无|3	请营养科|4无|5	
        /// 
        /// 	
        /// 
        /// 
        /// 孕周周数：40周		异常妊娠|0		异常产史|1		产前保健异常|2		家庭病史|3		遗传病史|4		孕期并发症|5	人工流产史-0	
        ///过期妊娠-1	死产-2	死胎-3	死产-4	畸形儿-5	屋里化学接触（药物、化妆品、塑料等）-6	有害物理因素接触（林、X线等）-7	
        /// 营养不良-8	病毒感染-哪种病毒-9	其他-系统-10	自我防疫意识淡薄-11	心脏病-12	糖尿病-13	高血压-14	自身免疫性疾病-15

        /// </summary>
        public string m_strTIGEOTHER_VCHR = string.Empty;
        /// <summary>
        /// These date- and time-like values are held as strings, unlike the DateTime fields above.
        /// No format is enforced, and an empty string means not entered.
        /// </summary>
        public string m_strJZKJMDATE_VCHR = string.Empty;
        public string m_strJZYGYMDATE_VCHR = string.Empty;
        public string m_strDUANJITIME_VCHR = string.Empty;
        public string m_strOUTHJALRIRIADATE_VCHR = string.Empty;
        public string m_strNewChildBorthDate_VCHR = string.Empty;
        public string m_strOTHER1_VCHR = string.Empty;
        public string m_strOTHER2_VCHR = string.Empty;
        public string m_strOTHER3_VCHR = string.Empty;



        #endregion
    }
    //TYPE:DATAINFO
    /// <summary>
    /// 类型：数据信息包
    /// 对象:记录单
    /// </summary>
    [Serializable]
    public class clsNewChild_BorthRecord_GY_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 记录单数组
        /// </summary>
        public clsNewChild_BorthRecordValue_GY[] m_objRecordArr;
        /// <summary>
        /// 记录单细表数组
        /// </summary>
        public clsNewChild_BorthRecordValue_GY[] m_objDetailArr;

    }
}
