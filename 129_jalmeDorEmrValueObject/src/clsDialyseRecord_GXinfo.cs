using System;


namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 透析记录
    /// </summary>
    [Serializable]
    public class clsDialyseRecord_Value : clsTrackRecordContent
       {
        
        /// <summary>
        /// 透析液
        /// </summary>
        public string m_strTOUXIYA_CHR=string.Empty;
        /// <summary>
        /// 静脉
        /// </summary>
        public string m_strJINGMAI_CHR = string.Empty;
        /// <summary>
        /// 肝素量
        /// </summary>
        public string m_strGANSULIANG_CHR = string.Empty;
        /// <summary>
        /// 血流量
        /// </summary>
        public string m_strXUELIULIANG_CHR = string.Empty;
        /// <summary>
        /// 体温
        /// </summary>
        public string m_strTIWEN_CHR = string.Empty;
        /// <summary>
        /// 脉搏
        /// </summary>
        public string m_strMAIBO_CHR = string.Empty;
        /// <summary>
        /// 血压
        /// </summary>
        public string m_strXUEYA_CHR = string.Empty;
        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strHUXI_CHR = string.Empty;
        /// <summary>
        /// 肺啰音
        /// </summary>
        public string m_strFALENG_CHR = string.Empty;
        /// <summary>
        /// 颜面水肿
        /// </summary>
        public string m_strFARE_CHR = string.Empty;
        /// <summary>
        /// 腹透注液量
        /// </summary>
        public string m_strTOUTONG_CHR = string.Empty;
        /// <summary>
        /// 腹透脱水量
        /// </summary>
        public string m_strTUOSHUILIANG_CHR = string.Empty;
        /// <summary>
        /// 深静脉置管引流量（出
        /// </summary>
        public string m_strOUTU_CHR = string.Empty;
        /// <summary>
        /// 外瘘静脉抽出张数
        /// </summary>
        public string m_strCHOUCHU_CHR = string.Empty;
        /// <summary>
        /// 血泳停止
        /// </summary>
        public string m_strXINYI_CHR = string.Empty;
        /// <summary>
        /// 尿糖浓度
        /// </summary>
        public string m_strNANONGDU_CHR = string.Empty;
        /// <summary>
        /// 医生处理
        /// </summary>
        public string m_strCHULI_CHR = string.Empty;
        /// <summary>
        /// 医生处理签名
        /// </summary>
        public string m_strCHULI_CHR_RIGHT= string.Empty;
        /// <summary>
        /// 医生处理签名xml
        /// </summary>
        public string m_strCHULI_CHRXML = string.Empty;
        /// <summary>
        /// 护士签名
        /// </summary>
        public string m_strRECORDUSERNAME_CHR = string.Empty;

    }

    /// <summary>
    /// 页类
    /// </summary>
    [Serializable]
    public class clsDialyseRecordArr
    {
        /// <summary>
        /// 记录数组
        /// </summary>
        public clsDialyseRecord_Value[] m_objRecordArr;
        /// <summary>
        /// 其他记录数组
        /// </summary>
        public clsTrackRecordContent m_objRecordContent;
    }



    /// <summary>
    /// 血透基本记录
    /// </summary>
    [Serializable]
    public class clsBloodCleanseBaseRecord_Value : clsTrackRecordContent
    {
        /// <summary>
        /// 透析号
        /// </summary>
        public string m_strTOUXIHAO = string.Empty;
      
        /// <summary>
        /// 慢性肾功能衰竭总例数
        /// </summary>
        public string m_strTOTALBLOODNUM_CHR = string.Empty;
        /// <summary>
        /// 透析日期
        /// </summary>
        public string m_strTOUXIRIQI_CHR = string.Empty;
        /// <summary>
        /// 诊断有无传染性疾病
        /// </summary>

        public string m_strZHENDUAN_CHR_RIGHT = string.Empty;
        /// <summary>
        /// 诊断有传染性疾病情况
        /// </summary>
        public string m_strZHENDUAN_CHR = string.Empty;
        /// <summary>
        /// 诊断有传染性疾病情况xml
        /// </summary>
        public string m_strZHENDUAN_CHRXML = string.Empty;
        /// <summary>
        /// 盘导方式
        /// </summary>
        public string m_strPANGDAOFANGSHI_CHR = string.Empty;
        /// <summary>
        /// 有无感染
        /// </summary>
        public string m_strYOUWUGANRAN_CHR = string.Empty;

        /// <summary>
        /// 肝素化
        /// </summary>
        public string m_strGANSUHUA_CHR = string.Empty;
        /// <summary>
        /// 肝素量
        /// </summary>
        public string m_strGANSU_CHR = string.Empty;
        /// <summary>
        /// 預加蛋白
        /// </summary>
        public string m_strYUJINGDANBAI_CHR = string.Empty;

        /// <summary>
        /// 透析时间小时
        /// </summary>
        public string m_strTOUXISHIJIAN_SHI_CHR = string.Empty;
        /// <summary>
        /// 透析时间分钟
        /// </summary>
        public string m_strTOUXISHIJIAN_FEN_CHR = string.Empty;

        /// <summary>
        /// 透析液配方
        /// </summary>
        public string m_strTOUXIYEPEIFANG_CHR = string.Empty;

        /// <summary>
        /// 装置型号
        /// </summary>
        public string m_strZHUANGZHIXINGHAO_CHR = string.Empty;
        /// <summary>
        /// 体质量（透析前）
        /// </summary>
        public string m_strTIZHONG_QIAN_CHR = string.Empty;
        /// <summary>
        /// 体质量（透析后）
        /// </summary>
        public string m_strTIZHONG_HOU_CHR = string.Empty;
        /// <summary>
        /// 护理记录
        /// </summary>
        public string m_strHULIJILU_CHR_RIGHT = string.Empty;
        /// <summary>
        /// Like m_strZHENDUAN_CHR and m_strCHULI_CHR, this text is kept as a _RIGHT, a plain and an
        /// XML field. Every value in this file is a string, vital signs and weights included, so
        /// parse before doing arithmetic. A session with m_strTOUXISHIJIAN_SHI_CHR "4" and
        /// m_strTOUXISHIJIAN_FEN_CHR "30" is 4 × 60 + 30 = 270 minutes.
        /// </summary>
        public string m_strHULIJILU_CHR = string.Empty;
        /// <summary>
        /// Starts as string.Empty like the rest, so an unset record and a cleared one look the
        /// same.
        /// </summary>
        public string m_strHULIJILU_CHRXML = string.Empty;
        //医师签名
        public string m_strDOCTOR_CHR = string.Empty;
        //护士签名
        public string m_strNURSE_CHR = string.Empty;
        //技术员签名
        public string m_strTECHNICIAN_CHR = string.Empty;

    }

    /// <summary>
    /// 血透记录数据返回
    /// </summary>
    [Serializable]
    public class clsBloodCleanRecordValueContentDataInfo:clsTransDataInfo
    {
        /// <summary>
        /// 血透记录数组
        /// </summary>
        public clsDialyseRecordArr[] m_objDialyseRecordValues;
        /// <summary>
        /// 血透基本信息
        /// </summary>
        public clsBloodCleanseBaseRecord_Value m_objBloodCleanseBaseRecord;
    }
}
