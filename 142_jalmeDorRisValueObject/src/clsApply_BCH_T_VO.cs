/*
 * Carries the fields of a bronchoscope examination application: picture identifiers and counts,
 * smoking history, blood values, details of an earlier chest film, and cell counts. Every property
 * only reads or writes its private field. Strings start empty, and the three DateTime fields start
 * at DateTime.MinValue. ToString returns a fixed label, so every instance looks the same wherever
 * it is displayed as text.
 */
using System;using System.Collections.Generic;using System.Text;
namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    ///支纤镜检查申请单值对象
    /// </summary>
    [Serializable]
    public class clsApply_BCH_T_VO
    {
        /// <summary>
        /// The property names in this class add an "_A_" segment that the field names lack. Code
        /// that binds or maps by name has to use the property name exactly as written.
        /// </summary>
        private string m_str_BCH_PicID = "";
        public string m_Str_BCH_A_PicID
        {
            set { m_str_BCH_PicID = value; }
            get { return m_str_BCH_PicID; }

        }//图象编号

        /// <summary>
        /// The picture count is a string, so callers that need a number must parse it and handle an
        /// empty or non-numeric value themselves.
        /// </summary>
        private string m_str_BCH_PicCount = "";
        public string m_Str_BCH_A_PicCount 
        {
            set { m_str_BCH_PicCount = value; }
            get { return m_str_BCH_PicCount; }
        }//图片张数
        
        /// <summary>
        /// The yes/no answer is stored as text, not as a bool. The accepted spellings are whatever
        /// the filling code writes.
        /// </summary>
        private string m_str_BCH_Smoke_YN = "";
        public string m_Str_BCH_A_Smoke_YN 
        {
            set { m_str_BCH_Smoke_YN = value; }
            get { return m_str_BCH_Smoke_YN; }
        }//是否吸烟

        /// <summary>
        /// The years smoked and the daily amount below are both strings. Any figure combined from
        /// them has to be computed by the caller after parsing.
        /// </summary>
        private string m_str_BCH_Smoke_Year = "";
        public string m_Str_BCH_A_Smoke_Year 
        {
            set { m_str_BCH_Smoke_Year = value; }
            get { return m_str_BCH_Smoke_Year; }
        }//吸烟年数
        
        private string m_str_BCH_Smoke_Count = "";
        public string m_Str_BCH_A_Smoke_Count 
        {
            set { m_str_BCH_Smoke_Count = value; }
            get { return m_str_BCH_Smoke_Count; }
        }//日吸烟量
        
        private string m_str_BCH_CheckResult = "";
        public string m_Str_BCH_A_CheckResult 
        {
            set { m_str_BCH_CheckResult = value; }
            get { return m_str_BCH_CheckResult; }
        }//原检查结果
        
        private string m_str_BCH_Hemoblast = "";
        public string m_Str_BCH_A_Hemoblast  
        {
            set { m_str_BCH_Hemoblast = value; }
            get { return m_str_BCH_Hemoblast; }
        }//血小板
        
        /// <summary>
        /// The bleeding time and the clotting time below are held as DateTime values. No conversion
        /// to a duration happens here, and each reads DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime m_dtm_BCH_BleedingTime;
        public DateTime m_Dtm_BCH_A_BleedingTime 
        {
            set { m_dtm_BCH_BleedingTime = value; }
            get { return m_dtm_BCH_BleedingTime; }
        }//出血时间
        
        /// <summary>
        /// Unlike its siblings, this property name has no "_A_" segment. Name-based mapping must
        /// use it as written.
        /// </summary>
        private DateTime m_dtm_BCH_CruorTime;
        public DateTime m_Dtm_BCH_CruorTime 
        {
            set { m_dtm_BCH_CruorTime = value; }
            get { return m_dtm_BCH_CruorTime; }
        }//凝血时间
        
        private string m_str_BCH_X_Hjalriria = "";
        public string m_Str_BCH_A_X_Hjalriria 
        {
            set { m_str_BCH_X_Hjalriria = value; }
            get { return m_str_BCH_X_Hjalriria; }
        }//片子摄于什么地方
        
        private string m_str_BCH_X_Num = "";
        public string m_Str_BCH_A_X_Num 
        {
            set { m_str_BCH_X_Num = value; }
            get { return m_str_BCH_X_Num; }
        }//胸片编号
        
        /// <summary>
        /// The date of the earlier film is a DateTime that defaults to DateTime.MinValue, separate
        /// from the film number and the image number beside it.
        /// </summary>
        private DateTime m_dtm_BCH_X_Date;
        public DateTime m_Dtm_BCH_A_X_Date
        {
            set { m_dtm_BCH_X_Date = value; }
            get { return m_dtm_BCH_X_Date; }

        }//摄于何时
        
        private string m_str_BCH_X_Sign = "";
        public string m_Str_BCH_A_X_Sign 
        {
            set { m_str_BCH_X_Sign = value; }
            get { return m_str_BCH_X_Sign; }
        }//影像号
        
        private string m_str_BCH_X_Diag = "";
        public string m_Str_BCH_A_X_Diag 
        {
            set { m_str_BCH_X_Diag = value; }
            get { return m_str_BCH_X_Diag; }
        }//诊断内容
        
        private string m_str_BCH_Cyt_Item = "";
        public string m_Str_BCH_A_Cyt_Item 
        {
            set { m_str_BCH_Cyt_Item = value; }
            get { return m_str_BCH_Cyt_Item; }
        }//蛋白质类别
        
        private string m_str_BCH_Cyt_MascuC = "";
        public string m_Str_BCH_A_Cyt_MascuC 
        {
            set { m_str_BCH_Cyt_MascuC = value; }
            get { return m_str_BCH_Cyt_MascuC; }
        }//原阳性细胞计数
        
        /// <summary>
        /// The positive and negative cell counts are independent strings. The class does not check
        /// that they add up to anything.
        /// </summary>
        private string m_str_BCH_Cyt_MinusC = "";
        public string m_Str_BCH_A_Cyt_MinusC 
        {
            set { m_str_BCH_Cyt_MinusC = value; }
            get { return m_str_BCH_Cyt_MinusC; }
        }//原阴性细胞计数

        /// <summary>
        /// Returns a constant label that does not depend on any field value.
        /// </summary>
        public override string ToString()
        {
            return "支纤镜申请单";
        }
    }
}
