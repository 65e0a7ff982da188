/*
 * Plain data holder whose public fields start as empty strings or zero, so unset values are never
 * null.
 */
namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 用于初始化执行栏治疗单执行的信息。
    /// </summary>
    public class clsOrderInfor
    {
        public string   m_strOrderID     = "";
        public string   m_strCreator     = "";
        /// <summary>
        /// The date is stored as text, and this class applies no format to it.
        /// </summary>
        public string   m_strCreateDate  = "";
        public decimal  m_dclGetSum      = 0;
        public string   m_strUnit        = "";
        public string   m_strDrugstore   = string.Empty;
        
    }
}
