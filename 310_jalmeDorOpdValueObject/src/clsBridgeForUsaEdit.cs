using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 用法修改的临时表
    /// </summary>
    [Serializable]
    public class clsBridgeForUsaEdit : clsChargeItemUsageGroup_VO
    {
        ///<summary>剂量</summary>
        public double m_dblDOSAGE_DEC = 0;
        
        ///<summary>医疗服务项目名称</summary>
        public string m_strItemName = "";

        ///<summary>总金额 (门诊全部)</summary>
        public string m_strBihOtalPrice = "";

        ///<summary>药品类别：原料药,成药,中草药,毒药,麻醉药,针剂,精神药,其他</summary>
        public string m_strItemType = "";
        ///<summary>规格</summary>
        public string m_strItemSpec = "";
        ///<summary>单位</summary>
        public string m_strItemUnit = "";
        ///<summary>单价</summary>
        public string m_strItemPrice = "";
        ///<summary>剂量单位</summary>
        public string m_strDOSAGEUNIT_CHR = "";
        ///<summary>执行科室门诊单位</summary>
        public string m_strGetClinicUnit = "";
        ///<summary>执行科室住院单位</summary>
        public string m_strGetBihUnit = "";

        ///<summary>门诊执行科室ID</summary>
        public new string m_strOPExecDeptID = string.Empty;
        ///<summary>门诊执行科室Name</summary>
        public new string m_strOPExecDeptName = string.Empty;
        ///<summary>门诊执行时间类型1：即时，2：当日，3：次日</summary>
        public new int m_intMZTimeFlag = 1;
    }
}
