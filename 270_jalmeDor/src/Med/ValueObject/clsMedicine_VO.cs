using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Summary description for clsMedicine_VO.
    /// </summary>
    [Serializable]
    public class clsMedicine_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药品分类
        /// </summary>
        public clsMedicineType_VO m_objMedicineType;
        /// <summary>
        /// 药品剂型
        /// </summary>
        public clsMedicinePrepType_VO m_objMedicinePrepType;
        /// <summary>
        /// 药品厂家
        /// </summary>
        public clsVendor_VO m_objProduct;
        /// <summary>
        /// 药品辅助代码
        /// </summary>
        public string m_strASSISTCODE_CHR;
        /// <summary>
        /// 药品标准剂量
        /// </summary>
        public double m_dblDOSAGE_DEC;
        /// <summary>
        /// 药品标准剂量单位
        /// </summary>
        public string m_strDOSAGEUNIT_CHR;
        /// <summary>
        /// 药品标准剂量单位名称
        /// </summary>
        public string m_strDOSAGEUNITNAME_CHR;
        /// <summary>
        /// 药品门诊单位
        /// </summary>
        public string m_strOPUNIT_CHR;
        /// <summary>
        /// 药品门诊单位名称
        /// </summary>
        public string m_strOPUNITNAME_CHR;
        /// <summary>
        /// 药品住院单位
        /// </summary>
        public string m_strIPUNIT_CHR;
        /// <summary>
        /// 药品住院单位名称
        /// </summary>
        public string m_strIPUNITNAME_CHR;
        /// <summary>
        /// 药品换算系数
        /// </summary>
        public double m_dblPACKQTY_DEC;
        /// <summary>
        /// 不需取整配药的标志
        /// </summary>
        public int m_intNOQTYFLAG_INT;
        /// <summary>
        /// 药品药剂进价
        /// </summary>
        public double m_dblTRADEPRICE_MNY;
        /// <summary>
        /// 药品药剂入库价
        /// </summary>
        public double m_dblUNITPRICE_MNY;
        /// <summary>
        /// 药品药剂单次最小剂量
        /// </summary>
        public double m_dblMINDOSAGE_DEC;
        /// <summary>
        /// 药品药剂单次最大剂量
        /// </summary>
        public double m_dblMAXDOSAGE_DEC;
        /// <summary>
        /// 药品药剂标准日剂量
        /// </summary>
        public double m_dblNMLDOSAGE_DEC;
        /// <summary>
        /// 成人单次量
        /// </summary>
        public double m_dblADULTDOSAGE_DEC;
        /// <summary>
        /// 儿童单次量
        /// </summary>
        public double m_dblCHILDDOSAGE_DEC;
        /// <summary>
        /// 院内标准药品标志
        /// </summary>
        public int m_intPOFLAG_INT;
        /// <summary>
        /// Usage ID. The fields from the top of the class to the #region have no initializer.
        /// Strings are null, numbers are 0, and the nested VOs are null, so check
        /// m_objMedicineType, m_objMedicinePrepType and m_objProduct before reading through them.
        /// </summary>
        public string m_strUSAGEID_CHR;
        /// <summary>
        /// Outpatient charge flag. It is an int here, while clsDS_StorageDetail_VO and
        /// clsDS_StorageCheckDetail_VO hold flags of the same name as double. Copying int to double
        /// is implicit, but copying back needs a cast that drops any fraction.
        /// </summary>
        public int m_intOPCHARGEFLG_INT;
        /// <summary>
        /// Inpatient counterpart of the flag above. Several markers exist twice, for example
        /// m_strISCOSTLY_CHR and m_strIsCostly, or m_strISANAESTHESIA_CHR and m_strIsAnaesthesia.
        /// These are separate fields, so setting one leaves the other as it was. Those markers are
        /// strings, while m_intEXCITEDRUG_INT, m_intAVOIDLIGHT_INT and m_intCOLDSTORAGE_INT are
        /// ints.
        /// </summary>
        public int m_intIPCHARGEFLG_INT;
        /// <summary>
        /// 停用
        /// </summary>
        public int m_intIFSTOP_INT;
        /// <summary>
        /// 医保代码(1:乙类，2:丙类)
        /// </summary>
        public string m_strINSURANCEID_VCHR;
        /// <summary>
        /// 请领单位
        /// </summary>
        public string m_strREQUESTUNIT_CHR;
        /// <summary>
        /// 请领数量
        /// </summary>
        public double m_dblREQUESTPACKQTY_DEC;
        /// <summary>
        /// 小儿使用标志(1是，0否)
        /// </summary>
        public int m_intPAEDIATRIC_INT;
        /// <summary>
        /// 精神药品
        /// </summary>
        public int m_intEXCITEDRUG_INT;
        /// <summary>
        /// 避光药品
        /// </summary>
        public int m_intAVOIDLIGHT_INT;
        /// <summary>
        /// 冷藏药品
        /// </summary>
        public int m_intCOLDSTORAGE_INT;
        /// <summary>
        /// 住院标准计算标识
        /// </summary>
        public int m_intIPNOQTYFLAG_INT;
        /// <summary>
        /// 麻醉药品标识
        /// </summary>
        public string m_strISANAESTHESIA_CHR;
        /// <summary>
        /// 氯丙嗪类药品标识
        /// </summary>
        public string m_strISCHLORPROMAZINE_CHR;
        /// <summary>
        /// 贵重药品标识
        /// </summary>
        public string m_strISCOSTLY_CHR;
        /// <summary>
        /// 自制药品标识
        /// </summary>
        public string m_strISSELF_CHR;
        /// <summary>
        /// 进口药品标识
        /// </summary>
        public string m_strISIMPORT_CHR;
        /// <summary>
        /// 自费药品标识
        /// </summary>
        public string m_strISSELFPAY_CHR;
        /// <summary>
        /// 厂家名称
        /// </summary>
        public string m_strPRODUCTORNAME_CHR;
        /// <summary>
        /// 药品药剂分类中文名
        /// </summary>
        public string m_strMEDICINETYPENAME_CHR;
        /// <summary>
        /// 药品药剂类型名
        /// </summary>
        public string m_strMEDICINEPREPTYPENAME_CHR;
        #region "************************ 加入初始化VO部分 ************************"
        /// <summary>
        /// 药品ID
        /// </summary>
        public string m_strMedicineID = null;
        /// <summary>
        /// 药品名
        /// </summary>
        public string m_strMedicineName = null;
        /// <summary>
        /// 药品英文名
        /// </summary>
        public string m_strMedicineEngName = null;
        /// <summary>
        /// 规格
        /// </summary>
        public string m_strMedSpec = null;
        /// <summary>
        /// 标准Id
        /// </summary>
        public object m_objMedicineStd = null;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string m_strPYCode = null;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string m_strWBCode = null;
        /// <summary>
        /// 贵重药品
        /// </summary>
        public string m_strIsCostly = null;
        /// <summary>
        /// 麻醉药品
        /// </summary>
        public string m_strIsAnaesthesia = null;
        /// <summary>
        /// 毒品(I)
        /// </summary>
        public string m_strISPOISON_CHR = null;
        /// <summary>
        /// 氯丙嗪
        /// </summary>
        public string m_strIsChlorpromzine = null;
        /// <summary>
        /// 精神药品
        /// </summary>
        public string m_strISCHLORPROMAZINE2_CHR = null;
        /// <summary>
        /// 自制标识
        /// </summary>
        public string m_strIsSelf = null;
        /// <summary>
        /// 进口标识
        /// </summary>
        public string m_strIsImport = null;
        /// <summary>
        /// 自费药品
        /// </summary>
        public string m_strIsSelfPay = null;
        #endregion
    }
}
