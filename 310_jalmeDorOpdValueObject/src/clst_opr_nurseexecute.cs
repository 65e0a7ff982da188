using System; 

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 护士执行表
    /// </summary>
    [System.Serializable]
    public class clst_opr_nurseexecute: jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>序列id</summary>
        public int m_intSEQ_INT;
        /// <summary>0=门诊1=住院</summary>
        public int m_intBUSINESS_INT;
        /// <summary>表名(发生执行操作的记录在哪个表中)</summary>
        public string m_strTABLENAME_VCHR;
        /// <summary>关联处方唯一标识码</summary>
        public string m_strOUTPATRECIPEID_CHR;
        /// <summary>处方内行号</summary>
        public string m_strROWNO_CHR;
        /// <summary>项目唯一标识码(具体的执行项目)</summary>
        public string m_strITEMID_CHR;
        /// <summary>执行次数(本次执行应该是第几次)</summary>
        public int m_intEXECTIMES_INT;
        /// <summary>操作人员类型：1=医生开单2=护士执行</summary>
        public int m_intOPERATORTYPE_INT;
        /// <summary>操作人员id</summary>
        public string m_strOPERATORID_CHR;
        /// <summary>执行时间(真正的执行时间)</summary>
        public string m_strEXECTIME_DAT;
        /// <summary>系统时间</summary>
        public string m_strSYSTIME_DAT;
        /// <summary>备注1</summary>
        public string m_strREMARK1_VCHR;
        /// <summary>备注2</summary>
        public string m_strREMARK2_VCHR;
        /// <summary>状态：1: 开单，2: 执行，3: 终端，4：终止</summary>
        public int m_intSTATUS_INT;
        /// <summary>来自于哪个窗口</summary>
        public string m_strFrom;
        /// <summary>被点到种拿来执行窗口</summary>
        public string m_strWindow;
        /// <summary>明细的类型</summary>
        public string m_strOUTPATRECIPETYPE;
        /// <summary>科室ID</summary>
        public string m_strDeptID;
        /// <summary>处方流水号</summary>
        public string m_strOUTPATRECIPEDEID_CHR;
        /// <summary>项目名称</summary>
        public string ItemName = string.Empty;
        /// <summary>项目单位</summary>
        public string ItemUnit = string.Empty;
        /// <summary>规格</summary>
        public string ItemSpec = string.Empty;
        /// <summary>执行频率</summary>
        public string FreqTimes = string.Empty;
        /// <summary>相应的药品数量</summary>
        public string ItemAmount = string.Empty;
    }
}
