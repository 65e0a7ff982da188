/*
 * Carries one order linked to a clinical path: package and group IDs, item code, type, name,
 * dosage and amount with their units, usage, frequency, and the linked path ID. Every value,
 * including dosage and amount, is a string that starts empty, so numeric use needs parsing. The
 * class has no [Serializable] attribute, unlike most types in this namespace.
 */
namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 功能说明：  路径关联医嘱VO
    /// </summary>
    public class clsClinicalPath_VO
    {
        public string m_strOrderid = string.Empty;			//医嘱包Id
        public string m_strGroupid = string.Empty;			//医嘱包组Id 
        public string m_strIsmainorder = string.Empty; 	//是否主医嘱	
        public string m_strOrdercode = string.Empty;		//医嘱项目编码
        public string m_strOrdertype = string.Empty;     //医嘱类型	
        public string m_strValidday = string.Empty;		//护理有效天数
        public string m_strOrdername = string.Empty;		//医嘱名称
        public string m_strDrugspec = string.Empty;		//药物规格
        public string m_strDosage = string.Empty;			//剂量
        public string m_strDosageunit = string.Empty;		//剂量单位
        public string m_strAmount = string.Empty;			//数量
        public string m_strAmountunit = string.Empty;		//数量单位
        public string m_strDrugusage = string.Empty;		//用法
        public string m_strUsagefrequency = string.Empty;	//用法频率
        public string m_strMcpID = string.Empty; 			//关联路径ID
    }
}
