using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Groups the bottle labels that belong under one main label. The list starts empty, never
    /// null.
    /// </summary>
    public class clsMainBottleMarkVo
    {
        /// <summary>
        /// 主标签对象对应的瓶签集
        /// </summary>
        public List<clsBottleMarkVo> objBottleMarkList = new List<clsBottleMarkVo>();
    }
    /// <summary>
    /// 用法和医嘱种类名称相关对象
    /// </summary>
    public class clsUsagTypeInfo
    {
        public string m_strOrderName = string.Empty;
        public string m_strUsageidFilter = string.Empty;
    }
    /// <summary>
    /// 获取处方单号相关
    /// </summary>
    public class clsAreaDefSEQID
    {
        public string m_strAreaID = string.Empty;
        public string SEQID = string.Empty;
    }
    /// <summary>
    /// 医师申请条目
    /// </summary>
    [Serializable]
    public class clsBYJ_OrderRecordsInfo : clsJALMEDOR_BaseVO
    {
        // 以NIS中心计算机日期时间为准
        public string m_strRECORDID = null;                    //本系统的门急诊记录号'
        public string m_strORDERNO = string.Empty;   //医嘱号码'
        public string m_strORDERTYPE = string.Empty; //医嘱类别'
        /// <summary>
        /// DateTime cannot be null, so DateTime.MinValue stands for a time not yet set in these
        /// fields.
        /// </summary>
        public DateTime m_dtmORDERDATETIME = DateTime.MinValue; //开具时间
        public DateTime m_dtmCHECKDATETIME = DateTime.MinValue; //审核时间
        public DateTime m_dtmDISPENSEDATETIME = DateTime.MinValue; //发药时间
        public string m_strHISDIPNO = string.Empty; //HIS处方编号
        public string m_strDID = string.Empty;  //药物代码
        public string m_strDNAME = string.Empty;  //药物名称
        public string m_strDSPEC = string.Empty;  //药物规格
        public string m_strDVALUE = string.Empty; //每次剂量
        public string m_strDUNIT = string.Empty;  //每次剂量计量单位
        public string m_strUNAME = string.Empty;  //药物用法
        public string m_strUFREQ = string.Empty;  //用药频度
        public DateTime m_dtmUTIME = DateTime.MinValue;  //开始使用时间
        public string m_strREMARK = string.Empty;  //备注
        public string m_strPID = string.Empty;    //患者代码
        public string m_strPNAME = string.Empty;  //患者姓名
        public string m_strPBED = string.Empty;   //床号
        public string m_strPSEX = string.Empty;   //性别
        public string m_strFID = string.Empty;    //科室或医师代码
        public string m_strFNAME = string.Empty;  //科室或医师名称
        public int m_intREADFLAGE = 0; //是否已阅读(0未阅读,1已生成瓶签但未配药,3已配药并未取药,4已取药但进药中心未收药....)
        public int m_intMFLAGE = 0;    //抗生素(0非抗菌药物,1特殊药物有限使用,2特殊药物限制使用)
        public string m_strFH = string.Empty; //需要帐户授权的院级领导工号
    }

    /// <summary>
    /// 医师申请条目
    /// </summary>
    [Serializable]
    public class clsGYBYJ_OrderRecordsInfo : clsJALMEDOR_BaseVO
    {
        // 以NIS中心计算机日期时间为准
        public decimal m_decDOSAGE = 0;    //药物数量
        /// <summary>
        /// Quantities are decimal so fractional doses keep exact values.
        /// </summary>
        public decimal m_decAMOUNT = 0;    //数量
        /// <summary>
        /// This field has no initializer, but as a field it still starts at 0 like the two above.
        /// </summary>
        public decimal m_decTotal;
        public string m_strINPATIENT = string.Empty;   //住院号

        public string m_strPID = string.Empty;    //患者代码
        public string m_strPNAME = string.Empty;  //患者姓名
        public string m_strSex = string.Empty;  //患者性别

        public string m_strDeptID = string.Empty;   //科室编码
        public string m_strDeptNAME = string.Empty;   //科室名称

        public string m_strAreaID = string.Empty;   //病区编码
        public string m_strAreaNAME = string.Empty;   //病区名称
        public string m_strDOCTOR = string.Empty;   //医生名称
        public string m_strBEDNO = string.Empty;   //床号
        public string m_strCOMMENT = string.Empty;   //备注
        public string m_strREMARK = string.Empty;  //备注

        public string m_strDRUGID = string.Empty;  //药物代码
        public string m_strDRUGNAME = string.Empty;  //药物名称
        public string m_strSPECIFICATION = string.Empty;  //药物规格
        public string m_strDSPEC = string.Empty; //每次剂量
        public string m_strDosper = string.Empty;  //药物单位
        public string m_strDosperunits = string.Empty;  //药物组成单位
        public string m_strDOSUNIT = string.Empty; //剂量单位
        /// <summary>
        /// The start time is kept as text here, unlike the DateTime fields of
        /// clsBYJ_OrderRecordsInfo.
        /// </summary>
        public string m_strUTIME = string.Empty;    //开始使用时间
        public string m_strPAGENO = string.Empty; //页码
        public string m_strORDERNO = string.Empty;   //医嘱号码
        public string m_strORDERTYPE = string.Empty; //医嘱类型
    }



    /// <summary>
    /// 库房
    /// </summary>
    [Serializable]
     public class clsStorage_VO:clsJALMEDOR_BaseVO
    {
         /// <summary>
         /// Every reference field here starts as null, not empty, so readers must check for null
         /// before use.
         /// </summary>
         public clsStorageType_VO m_objStroageType = null;
        public string m_strStroageID = null;
        public string m_strStroageName = null;
        public decimal m_decStorageGrossProfit = 0;
        public int m_intInitFlag = 0;
        public int m_intOutType = 0;
        public int m_intMedicneType = 0;
    }

    [Serializable]
    public class clsStorageType_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Both fields start as null.
        /// </summary>
        public string m_strStroageTypeID = null;
        public string m_strStroageTypeName = null;
    }

    /// <summary>
    /// 领药申请
    /// </summary>
    [Serializable]
    public class clsStoreMedAppl_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        ///领药申请单ID
        /// </summary>
        public string m_strMEDAPPLID_CHR;

        /// <summary>
        /// 申请药剂科的ID
        /// </summary>
        public string m_strAPPLMEDSTOREID_CHR;

        /// <summary>
        /// 申请药剂科的名称
        /// </summary>
        public string m_strAPPLMEDSTORENAME_CHR;

        /// <summary>
        /// 申请日期
        /// </summary>
        public string m_strAPPLDATE_DAT;

        /// <summary>
        /// 备注
        /// </summary>
        public string m_strMEMO_VCHR;

        /// <summary>
        /// 申请人
        /// </summary>
        public string m_strCREATOR_CHR;

        /// <summary>
        /// 申请人姓名
        /// </summary>
        public string m_strCREATORNAME_CHR;

        /// <summary>
        /// 领药单的审单药剂科的ID
        /// </summary>
        public string m_strMEDSTORAGEID_CHR;

        /// <summary>
        /// 申请单的状态
        /// </summary>
        public int m_intPSTATUS_INT;



    }

    /// <summary>
    /// 单位
    /// </summary>
    [Serializable]
    public class clsUnit_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Fields start as null here, while clsUnit_Vo below leaves them at the same default
        /// without initializers.
        /// </summary>
        public string m_strUnitID = null;
        public string m_strUnitName = null;
    }

    /// <summary>
    /// 单位对象
    /// </summary>
    [Serializable]
    public class clsUnit_Vo : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// This name differs from clsUnit_VO only by letter case. C# treats them as two separate
        /// types, so check which one a caller expects before passing either.
        /// </summary>
        public string m_strUNITID_CHR;
        public string m_strUNITNAME_CHR;
    }

    /// <summary>
    /// 供应商
    /// </summary>
    [Serializable]
    public class clsVendor_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 供应商ID
        /// </summary>
        public string m_strVendorID = null;
        /// <summary>
        /// 供应商用戶码拼音码
        /// </summary>
        public string m_strUSERCODE_CHR = null;
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string m_strVendorName = null;
        /// <summary>
        /// 供应商类型
        /// </summary>
        public int m_intVendorType = 1;
        /// <summary>
        /// 医用产品类型
        /// </summary>
        public int m_intProdcutType = 1;
        /// <summary>
        /// 地址
        /// </summary>
        public string m_strAddress = null;
        /// <summary>
        /// 电话
        /// </summary>
        public string m_strPhone = null;
        /// <summary>
        /// 联系人
        /// </summary>
        public string m_strContactor = null;
        /// <summary>
        /// 联系人电话
        /// </summary>
        public string m_strContactorPhone = null;
        /// <summary>
        /// Email
        /// </summary>
        public string m_strEmail = null;
        /// <summary>
        /// 传真
        /// </summary>
        public string m_strFax = null;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string m_strPYCode = null;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string m_strWBCode = null;
        /// <summary>
        /// 供应商别名
        /// </summary>
        public string m_strVendorAlias = null;
        /// <summary>
        /// 是否停用
        /// </summary>
        public bool m_blnIsStop = false;
    }
}
