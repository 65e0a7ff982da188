/*
 * Holds an obstetric B-mode ultrasound report: the examination identifier, fetal and placental
 * measurements as text, other remarks and the ultrasound conclusion. Each property only reads or
 * writes a private string that starts empty. ToString returns a fixed label.
 */
using System;using System.Collections.Generic;using System.Text;
namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    ///妇产科B型超声检查值对象
    /// </summary>
    [Serializable]
    public class clsReport_Obs_B_Ultra_T_VO
    {
        /// <summary>
        /// This identifier is separate from m_StrUltrasonicID in the aggregate object. Keeping the
        /// two equal is up to the caller.
        /// </summary>
        private string m_strBUltrasonicID = "";
        public string m_StrBUltrasonicID 
        {
            get { return m_strBUltrasonicID; }
            set { m_strBUltrasonicID = value; }
        }//B型超声检查ID

        /// <summary>
        /// Measurements are stored as text, units included if the caller writes them. For example,
        /// a value entered with its unit would need that unit stripped before it is parsed as a
        /// number.
        /// </summary>
        private string m_strShuangDingJing = "";
        public string m_StrShuangDingJing
        {
            get { return m_strShuangDingJing; }
            set { m_strShuangDingJing = value; }
        }//双顶径

        private string m_strHeartThrob = "";
        public string m_StrHeartThrob 
        {
            get { return m_strHeartThrob; }
            set { m_strHeartThrob = value; }
        }//胎心搏动

        private string m_strAmnioticFluid = "";
        public string m_StrAmnioticFluid 
        {
            get { return m_strAmnioticFluid; }
            set { m_strAmnioticFluid = value; }
        }//羊水液体暗区

        private string m_strPlacentaThick = "";
        public string m_StrPlacentaThick 
        {
            get { return m_strPlacentaThick; }
            set { m_strPlacentaThick = value; }
        }//胎盘厚度

        private string m_strOther = "";
        public string m_StrOther 
        {
            get { return m_strOther; }
            set { m_strOther = value; }
        }//其它

        /// <summary>
        /// The conclusion is free text, separate from the measurement fields above it.
        /// </summary>
        private string m_strUltrasonicHint = "";
        public string m_StrUltrasonicHint 
        {
            get { return m_strUltrasonicHint; }
            set { m_strUltrasonicHint = value; }
        }//超声提示

        /// <summary>
        /// Returns a constant label that does not reflect any measurement.
        /// </summary>
        public override string ToString()
        {
            return "产科B超报告单";
        }
    }
}
