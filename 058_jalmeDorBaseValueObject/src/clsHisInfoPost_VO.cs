/*
 * Carries one order line passed from the doctor station. The header fields, such as order ID,
 * department, doctor, nurse, flags and times, are all strings. The item, unit and usage fields
 * follow, with quantities, prices and days as decimals. The first block of strings starts empty,
 * while the later fields have no initializer, so their strings are null and their decimals 0 until
 * filled. The class has no [Serializable] attribute.
 */
namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 功能描述：医生站数据传递VO
    /// </summary>
    public class clsHisInfoPost_VO
    {
        public string m_strOrderID = "";
        public string m_strType = "";
        public string m_strDeptID = "";
        public string m_strDeptName = "";
        public string m_strRegName = "";
        public string m_strPackage = "";
        public string m_strPrepForm = "";
        public string m_blFirstUse = "";
        public string m_strAdminArea = "";
        public string m_strAdminGoal = "";
        public string m_strDocID = "";
        public string m_strDocName = "";
        public string m_strDocTitle = "";
        public string m_strnurseName = "";
        public string m_dteStartTime = "";
        public string m_dteEndTime = "";
        public string m_strIsPut = "";
        public string m_strOutpatRecipeID;    //门诊处方号
        public string m_strRowNo;      //项目行号
        public string m_strItemID;    //医嘱项目代码
        public string m_strUnit;  //项目单位
        public string m_strUsageID;    //用法ID
        public decimal m_decQty;  // 剂量
        public decimal m_decPrice;    //单价
        /// <summary>
        /// Total price is a separate field; nothing here computes it from m_decPrice and
        /// m_decTolQty.
        /// </summary>
        public decimal m_decTolPrice; //总价
        public decimal m_decTolQty;     //总数量
        public decimal m_decDays;      //用药天数
        public string m_strDESC_VCHR;     //剂量单位
        public string m_strItemspec;      //药物规格
        public decimal m_decDosage;       //体积
        public string m_strDosageunit;     //单次剂量单位
        public string m_strItemname;        // 医嘱项目名称
        public string m_strFrequency;     //执行频率
   
    }
}
