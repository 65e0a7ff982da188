/*
 * Holds the results of a bronchoscope examination report: premedication and anaesthesia, how and
 * where pathology samples were taken, a set of individual finding markers, the affected part, the
 * grade and the diagnosis. Every property only reads or writes a private string that starts empty.
 * The class applies no rules across fields. ToString returns a fixed label.
 */
using System;using System.Collections.Generic;using System.Text;
namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    ///报告单值对象
    /// </summary>
    [Serializable]
    public class clsReport_BCH_T_VO
    {
        /// <summary>
        /// As in the application form, these property names carry an extra "_R_" segment that the
        /// fields lack. Name-based mapping must use the property names.
        /// </summary>
        private string m_str_BCH_BeOPSDrug = "";
        public string m_Str_R_BCH_BeOPSDrug 
        {
            set { m_str_BCH_BeOPSDrug = value; }
            get { return m_str_BCH_BeOPSDrug; }
        }//操作前用药

        private string m_str_BCH_Anaes = "";
        public string m_Str_R_BCH_Anaes 
        {
            set { m_str_BCH_Anaes = value; }
            get { return m_str_BCH_Anaes; }
        }//麻醉
        
        private string m_str_BCH_Other = "";
        public string m_Str_R_BCH_Other 
        {
            set { m_str_BCH_Other = value; }
            get { return m_str_BCH_Other; }
        }//其它

        /// <summary>
        /// The sampling part and sampling method are two free-text fields. Nothing requires one to
        /// be filled when the other is.
        /// </summary>
        private string m_str_BCH_Patho_Part = "";
        public string m_Str_R_BCH_Patho_Part 
        {
            set { m_str_BCH_Patho_Part = value; }
            get { return m_str_BCH_Patho_Part; }
        }//病理采取部位

        private string m_str_BCH_Patho_Way = "";
        public string m_Str_R_BCH_Patho_Way 
        {
            set { m_str_BCH_Patho_Way = value; }
            get { return m_str_BCH_Patho_Way; }
        }//病理采取方式

        private string m_str_BCH_TakePic = "";
        public string m_Str_R_BCH_TakePic 
        {
            set { m_str_BCH_TakePic = value; }
            get { return m_str_BCH_TakePic; }
        }//摄片

        /// <summary>
        /// Each S_ field from here to S_Normal records one kind of finding in its own string, so
        /// several findings can be marked on one report. Reading the whole picture means checking
        /// every S_ field.
        /// </summary>
        private string m_str_BCH_S_Bump = "";
        public string m_Str_R_BCH_S_Bump 
        {
            set { m_str_BCH_S_Bump = value; }
            get { return m_str_BCH_S_Bump; }
        }//隆起

        private string m_str_BCH_S_Putres = "";
        public string m_Str_R_BCH_S_Putres 
        {
            set { m_str_BCH_S_Putres = value; }
            get { return m_str_BCH_S_Putres; }
        }//糜烂

        private string m_str_BCH_S_Ulcer = "";
        public string m_Str_R_BCH_S_Ulcer
        {
            set { m_str_BCH_S_Ulcer = value; }
            get { return m_str_BCH_S_Ulcer; }
        }//溃疡

        private string m_str_BCH_S_Stricture = "";
        public string m_Str_R_BCH_S_Stricture 
        {
            set { m_str_BCH_S_Stricture = value; }
            get { return m_str_BCH_S_Stricture; }
        }//狭窄
        
        private string m_str_BCH_S_Pressure = "";
        public string m_Str_R_BCH_S_Pressure 
        {
            set { m_str_BCH_S_Pressure = value; }
            get { return m_str_BCH_S_Pressure; }
        }//受压

        private string m_str_BCH_S_Obstruct = "";
        public string m_Str_R_BCH_S_Obstruct 
        {
            set { m_str_BCH_S_Obstruct = value; }
            get { return m_str_BCH_S_Obstruct; }
        }//阻塞

        private string m_str_BCH_S_Catarrh = "";
        public string m_Str_R_BCH_S_Catarrh 
        {
            set { m_str_BCH_S_Catarrh = value; }
            get { return m_str_BCH_S_Catarrh; }
        }//卡他

        private string m_str_BCH_S_Gristle = "";
        public string m_Str_R_BCH_S_Gristle 
        {
            set { m_str_BCH_S_Gristle = value; }
            get { return m_str_BCH_S_Gristle; }
        }//软骨状

        private string m_str_BCH_S_Adduction = "";
        public string m_Str_R_BCH_S_Adduction 
        {
            set { m_str_BCH_S_Adduction = value; }
            get { return m_str_BCH_S_Adduction; }
        }//内收

        private string m_str_BCH_S_Abduction = "";
        public string m_Str_R_BCH_S_Abduction 
        {
            set { m_str_BCH_S_Abduction = value; }
            get { return m_str_BCH_S_Abduction; }
        }//外展

        /// <summary>
        /// The normal marker is stored beside the abnormal markers. The class does not clear them
        /// when this one is set, or the other way round.
        /// </summary>
        private string m_str_BCH_S_Normal = "";
        public string m_Str_R_BCH_S_Normal 
        {
            set { m_str_BCH_S_Normal = value; }
            get { return m_str_BCH_S_Normal; }
        }//正常

        private string m_str_BCH_ChangesPart = "";
        public string m_Str_R_BCH_ChangesPart 
        {
            set { m_str_BCH_ChangesPart = value; }
            get { return m_str_BCH_ChangesPart; }
        }//病变部位

        /// <summary>
        /// The grade is free text, so its scale and meaning are set by whoever fills and reads it.
        /// </summary>
        private string m_str_BCH_Level = "";
        public string m_Str_R_BCH_Level 
        {
            set { m_str_BCH_Level = value; }
            get { return m_str_BCH_Level; }
        }//级别

        /// <summary>
        /// This diagnosis is independent of m_StrEyesSaw in the aggregate object. Neither is copied
        /// into the other.
        /// </summary>
        private string m_str_BCH_Dianose = "";
        public string m_Str_R_BCH_Dianose 
        {
            set { m_str_BCH_Dianose = value; }
            get { return m_str_BCH_Dianose; }
        }//支纤镜诊断(内镜所见)

        /// <summary>
        /// Returns a constant label that ignores all field values.
        /// </summary>
        public override string ToString()
        {
            return "支纤镜报告单";
        }
    }
}
