using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 描述
    /// </summary>
    [Serializable]
    public class clsChargeItemUsageGroup_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        ///<summary>主键</summary>
        public string m_strUsageID;
        ///<summary>项目ID</summary>
        public string m_strItemID;
        ///<summary>行号</summary>
        public string m_strRowNo;
        ///<summary>门诊单价</summary>
        public string m_strUNITPRICE;
        ///<summary>毛剂量</summary>
        public double m_dblBIHQTY_DEC;

        ///<summary>合计金额</summary>
        public string m_strTOTALPRICE;
        ///<summary>使用类型</summary>
        public int m_intCONTINUEUSETYPE_INT;
        ///<summary>标识</summary>
        public int m_intFlag;

        ///<summary>医技模块是否已收费</summary>
        public int m_intBihChargeFlag;

        ///<summary>门诊模块使用单位1是门诊使用单位</summary>
        public int m_intCLINICTYPE_INT = 1;
        ///<summary>住院模块使用单位1是住院模块使用单位</summary>
        public int m_intBIHTYPE_INT = 1;
        ///<summary>门诊执行科室ID</summary>
        public string m_strOPExecDeptID = string.Empty;
        ///<summary>门诊执行科室Name</summary>
        public string m_strOPExecDeptName = string.Empty;
        ///<summary>住院执行科室是否是用的门诊带过来的执行科室1是用医嘱默认值</summary>
        public int m_intBihExecDeptflag = -1;
        ///<summary>住院执行科室ID</summary>
        public string m_strBihExecDeptID = string.Empty;
        ///<summary>住院执行科室Name</summary>
        public string m_strBihExecDeptName = string.Empty;
        ///<summary>门诊执行时间类型1：即时，2：当日，3：次日</summary>
        public int m_intMZTimeFlag = 1;
    }
}
