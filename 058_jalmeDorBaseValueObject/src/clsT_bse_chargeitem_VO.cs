using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 医嘱收费项目
    /// </summary>
    [Serializable]
    public class clsT_bse_chargeitem_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// ID
        /// </summary>
        public string m_strITEMID_CHR;

        /// <summary>
        /// 项目名称
        /// </summary>
        public string m_strITEMNAME_VCHR;

        /// <summary>
        /// 项目编码
        /// </summary>
        public string m_strITEMCODE_VCHR;

        /// <summary>
        /// 输入码
        /// </summary>
        public string m_strITEMPYCODE_CHR;

        /// <summary>
        /// 五笔码
        /// </summary>
        public string m_strITEMWBCODE_CHR;

        /// <summary>
        /// 项目来源编码ID 对应项目来源表
        /// </summary>
        public string m_strITEMSRCID_VCHR;

        /// <summary>
        /// 项目来源类型ID表
        /// </summary>
        public int m_intITEMSRCTYPE_INT;

        /// <summary>
        /// 项目来源规格.
        /// 药品规格
        /// </summary>
        public string m_strITEMSPEC_VCHR;

        /// <summary>
        /// 项目价格.
        /// 药品最小单位价格
        /// </summary>
        public double m_dblITEMPRICE_MNY;

        /// <summary>
        /// 计价单位
        /// </summary>
        public string m_strITEMUNIT_CHR;

        /// <summary>
        /// 门诊计价单位
        /// </summary>
        public string m_strITEMOPUNIT_CHR;

        /// <summary>
        /// 住院计价单位
        /// </summary>
        public string m_strITEMIPUNIT_CHR;

        /// <summary>
        /// 门诊计价方式
        ///0项目执行时计算(持续)1费别计算(持续)
        ///2计费区计算(持续)3项目执行时计算(一次性)4持续累加
        ///5数量权
        /// </summary>
        public string m_strITEMOPCALCTYPE_CHR;

        /// <summary>
        /// 住院计价方式
        /// 0项目执行时计算(持续)1费别计算(持续)
        ///2计费区计算(持续)3项目执行时计算(一次性)4持续累加
        ///5数量权
        /// </summary>
        public string m_strITEMIPCALCTYPE_CHR;

        /// <summary>
        /// 门诊进销存标识
        /// 1参与0不参与2自动生成入库3月初虚拟入库4领药时入库
        /// </summary>
        public string m_strITEMOPINVTYPE_CHR;

        /// <summary>
        /// 住院进销存标识
        /// 1参与0不参与2自动生成入库3月初虚拟入库4领药时入库
        /// </summary>
        public string m_strITEMIPINVTYPE_CHR;

        /// <summary>
        /// 单位剂量
        /// </summary>
        public double m_dblDOSAGE_DEC;

        /// <summary>
        /// 单位剂量单位
        /// </summary>
        public string m_strDOSAGEUNIT_CHR;

        /// <summary>
        /// 是否组合 1是
        /// 2可组合
        /// </summary>
        public int m_intISGROUPITEM_INT;

        /// <summary>
        /// 收费项目分类
        /// </summary>
        public string m_strITEMCATID_CHR;

        /// <summary>
        /// 用法
        /// </summary>
        public string m_strUSAGEID_CHR;

        /// <summary>
        /// 处方内部序号
        /// </summary>
        public string m_strITEMOPCODE_CHR;

        /// <summary>
        /// 保险类别
        /// </summary>
        public string m_strINSURANCEID_CHR;

        /// <summary>
        /// 自选标识
        /// </summary>
        public int m_intSELFDEFINE_INT;

        /// <summary>
        /// 包装规格
        /// </summary>
        public double m_dblPACKQTY_DEC;

        /// <summary>
        /// 进价
        /// </summary>
        public double m_dblTRADEPRICE_MNY;

        /// <summary>
        /// 成本保护标识
        /// </summary>
        public int m_intPOFLAG_INT;

        /// <summary>
        /// 超额标识
        /// </summary>
        public int m_intISRICH_INT;

        /// <summary>
        /// 门诊批量计费标识
        /// </summary>
        public int m_intOPCHARGEFLG_INT;

        /// <summary>
        /// 项目来源名称
        /// </summary>
        public string m_strITEMSRCNAME_VCHR;

        /// <summary>
        /// 项目来源类型名称
        /// </summary>
        public string m_strITEMSRCTYPENAME_VCHR;

        /// <summary>
        /// 项目英文名
        /// </summary>
        public string m_strITEMENGNAME_VCHR;

        /// <summary>
        /// 停用标识(0 启用 1 停用)
        /// </summary>
        public int m_intIFSTOP_INT;

        /// <summary>
        /// 适应症
        /// </summary>
        public string m_strPDCAREA_VCHR;

        /// <summary>
        /// 住院批量计费标识(0批量计费 1逐条计费)
        /// </summary>
        public int m_intIPCHARGEFLG_INT;

        /// <summary>
        /// 最近进价
        /// </summary>
        public double m_dblMinPrice;
    }
}
