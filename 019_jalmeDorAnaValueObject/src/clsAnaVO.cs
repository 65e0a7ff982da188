using System;

namespace jalmeDor.Ana.ValueObject
{
    //corrponding 科室点关联类
    [Serializable]
    public class clsCorrPateVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        #region Variables
        public string m_strCtlName;
        public string m_strFormName;
        public string m_strCtlDescrible;
        public int m_intOrder;
        #endregion
    }
    //术前访视表
    [Serializable]
    public class clsPreoperativevisits_VO : clsRecordContentBase
    {
        #region Variables
        public string m_strPreoperativediagnosis_chr;
        public string m_strOperationname_chr;
        public string m_strAnamode_chr;
        public string m_strChiefcomplaint_vchr;
        public string m_strAllergy_chr;
        public string m_strAnahistory_chr;
        public string m_strSpecialdisease_chr;
        public string m_strSpecialris_chr;
        public string m_strIngeneral_chr;
        public string m_strAsalevel_chr;
        public string m_strTrachealintubation_chr;
        public string m_strMouthopening_chr;
        public string m_strMallampati_chr;
        public string m_strJointstretching_chr;
        public string m_strChin_chr;
        public string m_strNeck_chr;
        public string m_strAdams_chr;
        public string m_strNeckshort_chr;
        public string m_strBandiet_chr;
        public string m_strPreoperativedrug_vchr;
        public string m_strHandlesurgery_chr;
        public string m_strAnataboo_chr;
        public string m_strComfimana_chr;
        public string m_strOthersym_vchr;
        public string m_strRemark_vchr;
        /// <summary>
        /// Status is held as text, as is m_intStatus_int in clsPostoperativerecord_VO and
        /// clsAsALeavalVO, so comparisons are against strings, not integers.
        /// </summary>
        public string m_intStatus_int;
        /// <summary>
        /// Starts at DateTime.MinValue until set, the same value m_dtmBirthDay has by default.
        /// </summary>
        public DateTime m_dtmWriteDate = DateTime.MinValue;
        public string m_strPatientName;
        public string m_strSex;
        public string m_strDeptName;
        public string m_strBedNo;
        public string m_strAge;
        public string m_strAnaorderother_vcr;
        public string m_strGeneralOther_vcr;
        public DateTime m_dtmBirthDay;
        /// <summary>
        /// These two m_txt fields are separate from m_strSpecialdisease_chr and
        /// m_strSpecialris_chr; writing one does not change the other.
        /// </summary>
        public string m_txtSpecialdisease_chr;
        public string m_txtSpecialris_chr;
        #endregion
    }

    /// <summary>
    /// 术后访视表
    /// </summary>
    [Serializable]
    public class clsPostoperativerecord_VO : clsRecordContentBase
    {
        #region variables

        public string m_strAnamode_chr;
        public string m_strIngeneral_chr;
        public string m_strAnarestoration_chr;
        public string m_strSobertime_chr;
        public string m_strAllana_chr;
        public string m_strTrachearemove_chr;
        public string m_strAnaconcurrent_chr;
        public string m_strOxygen_chr;
        public string m_strMonitor_chr;
        public string m_strSupine_chr;
        public string m_strOtherorder;
        public string m_strAnalgesic_chr;
        public string m_strAnalgesiceffect_chr;
        public string m_strSideeffect_vchr;
        public string m_strOthereffect_vchr;
        public string m_strSpecial_chr;
        public string m_strSpecialremark_vchr;
        public string m_intStatus_int;
        public DateTime m_dtmWriteDate = DateTime.MinValue;

        public string m_strPatientName;
        public string m_strSex;
        public string m_strDeptName;
        public string m_strBedNo;
        public string m_strAge;
        public DateTime m_dtmBirthDay;
        public string m_strVSA;
        #endregion
    }
    /// <summary>
    /// Ana_dept 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsAnaDeptVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strAnaDeptid_chr;
        public string m_strAnaDeptname_vchr;
        public int m_intStatus_int;
        public DateTime m_dtCreate_dat;
        public DateTime m_dtModify_dat;
    }
    /// <summary>
    /// Ana_ApprovalDeptInfo 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsApprovalDeptInfoVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Both IDs default to empty strings, unlike clsAnaDeptVO, whose strings start null.
        /// </summary>
        public string m_strEmpid_chr = "";
        public string m_strDeptid_chr = "";
    }
    /// <summary>
    /// 麻醉安全核査记录评分表
    /// </summary>
    [Serializable]
    public class clsAsALeavalVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strAsa_id;
        public string m_strAsaName_vchr;
        public string m_strAsaleval_chr;
        public string m_intStatus_int;
    }
    /// <summary>
    /// 通用事件信息表
    /// </summary>
   [Serializable]
    public class clsCustomEventVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strEvent_id_chr;
        public string m_strEventname;
        public string m_strEventcodename;
        public int m_intStatus_int;    
    }
   [Serializable]
   public class clsAnaDrugTypeVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
   {
       #region 构造函数
       /// <summary>
       /// m_strUsetypearr starts null while the two strings start empty, so check it for null
       /// before iterating.
       /// </summary>
       public clsAnaDrugTypeVO()
       {
       }
       #endregion
       #region Variables
       public string m_strDrugtypeid_chr = string.Empty;
       public string m_strDrugtypename = string.Empty;
       public int m_intstatus_int;
       public string[] m_strUsetypearr;
       #endregion
   }
   /// <summary>
   /// 药品单位和单位
   /// </summary>
   [Serializable]
   public class clsMedUnitAndUnit : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
   {
       #region 构造函数
       /// <summary>
       /// Both quantity fields and m_intLevel start at 1, so an unfilled pairing converts one for
       /// one. The unit and medicine references start null, and m_strUsedFlag starts null, so it is
       /// none of BIGUNIT, SMALLUNIT or REQUESTUNIT until set.
       /// </summary>
       public clsMedUnitAndUnit()
       {
       }
       #endregion
       #region Variables
       /// <summary>
       /// 大单位
       /// </summary>
       public clsUnit_VO m_objBigUnit;
       /// <summary>
       /// 小单位
       /// </summary>
       public clsUnit_VO m_objSmallUnit;
       /// <summary>
       /// 使用标志。用BIGUNIT-大单位;SMALLUNIT-小单位;REQUESTUNIT-申领单位
       /// </summary>
       public string m_strUsedFlag;
       /// <summary>
       /// 药品
       /// </summary>
       public clsMedicine_VO m_objMedicine;
       /// <summary>
       /// 小单位数量 (1) (相对于大单位)
       /// </summary>
       public float m_fltBigUnitQty = 1;
       /// <summary>
       /// 大单位数量(N) (相对于小单位)
       /// </summary>
       public float m_fltSmallUnit = 1;
       /// <summary>
       /// 级别
       /// </summary>
       public int m_intLevel = 1;
       #endregion
   }
    
    /// <summary>
    /// Unit_VO 的摘要说明。
    /// </summary>
   [Serializable]
   public class clsUnit_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        #region 构造函数
        public clsUnit_VO()
        {
        }
        #endregion
        #region Variables
        /// <summary>
        /// 药品剂量单位编码
        /// </summary>
        public string m_strUnitID;
        /// <summary>
        /// 药品剂量单位名称
        /// </summary>
        public string m_strUnitName;
        #endregion
    }
   /// <summary>
   /// Medicine_VO 的摘要说明。
   /// </summary>
   [Serializable]
   public class clsMedicine_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
   {
       #region 构造函数
       /// <summary>
       /// Several flags exist twice as independent fields, e.g. m_strIsCostly and
       /// m_strISCOSTLY_CHR, m_strIsAnaesthesia and m_strISANAESTHESIA_CHR, m_strIsSelf and
       /// m_strISSELF_CHR. Nothing here keeps each pair in step, so a reader must use the one its
       /// source filled. Numeric fields default to 0. Nothing keeps m_dblMINDOSAGE_DEC at or below
       /// m_dblMAXDOSAGE_DEC, or m_intPOFLAG_INT within 1 to 3.
       /// </summary>
       public clsMedicine_VO()
       {
       }
       #endregion
       #region Variables
       /// <summary>
       /// 药品编码
       /// </summary>
       public string m_strMedicineID;
       /// <summary>
       /// 药品名称
       /// </summary>
       public string m_strMedicineName;
       /// <summary>
       /// 药品英文名称
       /// </summary>
       public string m_strMedicineEngName;
       /// <summary>
       /// 药品类别
       /// </summary>
       public clsMedicineType_VO m_objMedicineType;
       /// <summary>
       /// 药品剂量类型
       /// </summary>
       public clsMedicinePrepType_VO m_objMedicinePrepType;
       /// <summary>
       /// 药品规格
       /// </summary>
       public string m_strMedSpec;
       /// <summary>
       /// 药品标准
       /// </summary>
       public object m_objMedicineStd;
       /// <summary>
       /// 药品拼音码
       /// </summary>
       public string m_strPYCode;
       /// <summary>
       /// 药品五笔码
       /// </summary>
       public string m_strWBCode;
       /// <summary>
       /// 药品的生产厂家
       /// </summary>
       public clsVendor_VO m_objProduct;
       /// <summary>
       /// 是否贵重药品
       /// </summary>
       public string m_strIsCostly;
       /// <summary>
       /// 是否为麻醉用药
       /// </summary>
       public string m_strIsAnaesthesia;
       /// <summary>
       /// 是否为毒药
       /// </summary>
       public string m_strISPOISON_CHR;
       /// <summary>
       /// 是否安定类药品
       /// </summary>
       public string m_strIsChlorpromzine;
       /// <summary>
       /// 是否常规安定类药品
       /// </summary>
       public string m_strISCHLORPROMAZINE2_CHR;
       /// <summary>
       /// 是否自制药品
       /// </summary>
       public string m_strIsSelf;
       /// <summary>
       /// 是否进口药品
       /// </summary>
       public string m_strIsImport;
       /// <summary>
       /// 是否自费药品
       /// </summary>
       public string m_strIsSelfPay;
       /// <summary>
       /// 助记码(备用)
       /// </summary>
       public string m_strASSISTCODE_CHR;
       /// <summary>
       /// 剂量
       /// </summary>
       public double m_dblDOSAGE_DEC;
       /// <summary>
       /// 药品剂量单位编码 
       /// </summary>
       public string m_strDOSAGEUNIT_CHR;
       /// <summary>
       /// 药品剂量单位名称 
       /// </summary>
       public string m_strDOSAGEUNITNAME_CHR;
       /// <summary>
       /// 门诊剂量单位编码 
       /// </summary>
       public string m_strOPUNIT_CHR;
       /// <summary>
       /// 门诊剂量单位名称 
       /// </summary>
       public string m_strOPUNITNAME_CHR;
       /// <summary>
       /// 住院剂量单位编码 
       /// </summary>
       public string m_strIPUNIT_CHR;
       /// <summary>
       /// 住院剂量单位名称 
       /// </summary>
       public string m_strIPUNITNAME_CHR;
       /// <summary>
       /// 包装换算系数
       /// </summary>
       public double m_dblPACKQTY_DEC;
       /// <summary>
       /// 数量标志
       /// </summary>
       public int m_intNOQTYFLAG_INT;
       /// <summary>
       /// 批发价格
       /// </summary>
       public double m_dblTRADEPRICE_MNY;
       /// <summary>
       /// 零售价格
       /// </summary>
       public double m_dblUNITPRICE_MNY;
       /// <summary>
       /// 最小剂量
       /// </summary>
       public double m_dblMINDOSAGE_DEC;
       /// <summary>
       /// 最大剂量
       /// </summary>
       public double m_dblMAXDOSAGE_DEC;
       /// <summary>
       /// 标称剂量
       /// </summary>
       public double m_dblNMLDOSAGE_DEC;
       /// <summary>
       /// 成人剂量
       /// </summary>
       public double m_dblADULTDOSAGE_DEC;
       /// <summary>
       /// 儿童剂量
       /// </summary>
       public double m_dblCHILDDOSAGE_DEC;
       /// <summary>
       /// 特殊药品标志 （1--毒药药品;2--麻药药品;3--精神药品）
       /// </summary>
       public int m_intPOFLAG_INT;
       /// <summary>
       /// 用法编码
       /// </summary>
       public string m_strUSAGEID_CHR;
       /// <summary>
       /// 门诊计费标志
       /// </summary>
       public int m_intOPCHARGEFLG_INT;
       /// <summary>
       /// 住院计费标志
       /// </summary>
       public int m_intIPCHARGEFLG_INT;
       /// <summary>
       /// 停用标志
       /// </summary>
       public int m_intIFSTOP_INT;
       /// <summary>
       /// 医保类型
       /// </summary>
       public string m_strINSURANCEID_VCHR;
       /// <summary>
       /// 申领单位
       /// </summary>
       public string m_strREQUESTUNIT_CHR;
       /// <summary>
       /// 申领单位转化比例
       /// </summary>
       public double m_dblREQUESTPACKQTY_DEC;
       /// <summary>
       /// 小儿用药标志
       /// </summary>
       public int m_intPAEDIATRIC_INT;
       /// <summary>
       /// 兴奋药品标志
       /// </summary>
       public int m_intEXCITEDRUG_INT;
       /// <summary>
       /// 避光药品标志
       /// </summary>
       public int m_intAVOIDLIGHT_INT;
       /// <summary>
       /// 冷藏药品标志
       /// </summary>
       public int m_intCOLDSTORAGE_INT;
       /// <summary>
       /// 住院数量标志
       /// </summary>
       public int m_intIPNOQTYFLAG_INT;
       /// <summary>
       /// 麻醉用药
       /// </summary>
       public string m_strISANAESTHESIA_CHR;
       /// <summary>
       /// 常规安定类
       /// </summary>
       public string m_strISCHLORPROMAZINE_CHR;
       /// <summary>
       /// 是否贵重药品
       /// </summary>
       public string m_strISCOSTLY_CHR;
       /// <summary>
       /// 是否自制药品
       /// </summary>
       public string m_strISSELF_CHR;
       /// <summary>
       /// 是否进口药品
       /// </summary>
       public string m_strISIMPORT_CHR;
       /// <summary>
       /// 是否自费药品
       /// </summary>
       public string m_strISSELFPAY_CHR;
       /// <summary>
       /// 药品生产厂家名称
       /// </summary>
       public string m_strPRODUCTORNAME_CHR;
       /// <summary>
       /// 药品类别名称
       /// </summary>
       public string m_strMEDICINETYPENAME_CHR;
       /// <summary>
       /// 药品剂量类型名称
       /// </summary>
       public string m_strMEDICINEPREPTYPENAME_CHR;
       #endregion
   }
   /// <summary>
   /// MedicineType_VO 的摘要说明。
   /// </summary>
   [Serializable]
   public class clsMedicineType_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
   {
       #region 构造函数
       public clsMedicineType_VO()
       {
       }

       #endregion
       #region Variables
       /// <summary>
       /// 药品类别ID
       /// </summary>
       public string m_strMedicineTypeID;
       /// <summary>
       /// 药品类别名称
       /// </summary>
       public string m_strMedicineTypeName;
       #endregion
   }
   
   /// <summary>
   /// Vendor_VO 的摘要说明。
   /// </summary>
   [Serializable]
   public class clsVendor_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
   {
       #region 构造函数
       /// <summary>
       /// m_intVendorType and m_intProdcutType start at 1; all string fields start null.
       /// </summary>
       public clsVendor_VO()
       {
       }
       #endregion
       #region Variables
       /// <summary>
       /// 厂商ID
       /// </summary>
       public string m_strVendorID;
       /// <summary>
       /// 厂商编码
       /// </summary>
       public string m_strUSERCODE_CHR;
       /// <summary>
       /// 厂商名称
       /// </summary>
       public string m_strVendorName;
       /// <summary>
       /// 厂商地址
       /// </summary>
       public string m_strAddress;
       /// <summary>
       /// 厂商电话
       /// </summary>
       public string m_strPhone;
       /// <summary>
       /// 厂商联系人
       /// </summary>
       public string m_strContactor;
       /// <summary>
       /// 厂商联系电话
       /// </summary>
       public string m_strContactorPhone;
       /// <summary>
       /// 厂商邮件
       /// </summary>
       public string m_strEmail;
       /// <summary>
       /// 厂商传真
       /// </summary>
       public string m_strFax;
       /// <summary>
       /// 拼音码
       /// </summary>
       public string m_strPYCode;
       /// <summary>
       /// 五笔码
       /// </summary>
       public string m_strWBCode;
       /// <summary>
       /// 厂商别名
       /// </summary>
       public string m_strVendorAlias;
       /// <summary>
       /// 厂商类别
       /// </summary>
       public int m_intVendorType=1;
       /// <summary>
       /// 厂商产品类型
       /// </summary>
       public int m_intProdcutType=1;
       #endregion
   }
   
   /// <summary>
   /// MedicinePrepType_VO 的摘要说明。
   /// </summary>
   [Serializable]
   public class clsMedicinePrepType_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
   {
       #region 构造函数
       /// <summary>
       /// m_intDoseType starts at 0, outside the 1 to 23 range listed for it, until assigned.
       /// </summary>
       public clsMedicinePrepType_VO()
       {
       }

       #endregion
       #region Variables
       /// <summary>
       /// 药品剂量类型 ID
       /// </summary>
       public string m_strMedicinePrepTypeID;
       /// <summary>
       /// 药品剂量类型
       /// </summary>
       public string m_strMedicinePrepTypeName;
       /// <summary>
       /// 剂型类型（1-片剂类2-软膏、糊剂类3-乳、奶液剂类4-洗液、撒布剂类、吸入剂类5-喷雾剂类6-滴剂类7-粉针剂8-栓剂类9-气雾剂类10-灭菌注射剂类11-丸剂类12-注射剂类13-硬胶囊剂类14-中药、西药水剂类15-合剂类、锭剂、灸剂16-滴眼剂类17-颗粒剂类18-散剂类19-软胶囊剂类20-贴膜剂类21-冲剂类22-溶液剂23-悬液剂）
       /// </summary>
       public int m_intDoseType;
       /// <summary>
       /// 散装标志
       /// </summary>
       public int m_intPIECEFLAG_INT;
       #endregion

       /// <summary>
       /// Controls that show items through ToString display the preparation type name. Returns null
       /// when the name is not set.
       /// </summary>
       public override string ToString()
       {
           return this.m_strMedicinePrepTypeName;
       }
   }

}
