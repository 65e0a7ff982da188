using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 输血申请单主表: 产次、输血史、孕次、输血目的、输血方式, 各血液成分的申请量, 预定输血日期
    /// </summary>
    [Serializable]
    public class clsTranfusionMain_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>医嘱ID</summary>
        public string m_strOrderID = "";
        /// <summary>入院登记号</summary>
        public string m_strRegisterID = "";
        /// <summary>申请单打印号</summary>
        public string m_strPrintNo = "";
        /// <summary>输血方式</summary>
        public string m_strAppType = "";
        /// <summary>输血目的</summary>
        public string m_strUsage = "";
        /// <summary>产次(下拉框序号)</summary>
        public int m_intChildBirth = 0;
        /// <summary>输血史(下拉框序号)</summary>
        public int m_intHis = 0;
        /// <summary>孕次(下拉框序号)</summary>
        public int m_intPregnat = 0;
        /// <summary>全血(ml)</summary>
        public double m_intBlood = 0;
        /// <summary>红细胞(U)</summary>
        public double m_intRBC = 0;
        /// <summary>单采血小板(治疗量)</summary>
        public double m_intDosPlat = 0;
        /// <summary>手工血小板(U)</summary>
        public double m_intGetPlat = 0;
        /// <summary>血浆(ml)</summary>
        public double m_intTlasma = 0;
        /// <summary>冷沉淀(U)</summary>
        public double m_intPrecipt = 0;
        /// <summary>预定输血日期</summary>
        public DateTime m_dtmTrandate = DateTime.Now;
        /// <summary>申请日期</summary>
        public DateTime m_dtmAppDate = DateTime.Now;
        /// <summary>申请医生ID</summary>
        public string m_strCreatorID = "";
        /// <summary>申请医生</summary>
        public string m_strCreator = "";
    }

    /// <summary>
    /// 输血申请单的检验结果: 检验申请单元(m_strApply)下的一项结果
    /// </summary>
    [Serializable]
    public class clsTranfusionResult_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>检验申请单元ID</summary>
        public string m_strApply = "";
        /// <summary>检验内容(申请单元名称)</summary>
        public string m_strCheckContent = "";
        /// <summary>检验项目名称</summary>
        public string m_strItemName = "";
        /// <summary>结果</summary>
        public string m_strResult = "";
        /// <summary>单位</summary>
        public string m_strItemUnit = "";
    }
}
