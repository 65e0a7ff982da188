/*
 * Holds one child health check-up for a resident as public fields, plus properties that expose
 * them to property-based consumers, and an ordering by date. Writers set the fields directly: most
 * properties are read-only wrappers, and only a few have setters. The check date is stored as text
 * and turned into a DateTime on demand, and CompareTo uses that converted value, so sorting a list
 * of these records orders them by check date. Several findings are stored both as an int code and
 * as a text field, and no code ties the two together.
 */
using System;
using jalmeDor;
namespace jalmeDor.CommunitySystemVO
{
  /// <summary>
  /// Serializable requires every field type to stay serializable; IComparable lets List.Sort and
  /// Array.Sort order records by check date through CompareTo.
  /// </summary>
  [Serializable]
    public class clsChildHealthChecked_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO, IComparable<clsChildHealthChecked_VO>
    {            
        #region 变量定义
        // 记录流水号
             public  long m_lngSeqId;
        // 居民个人编码
             public  string m_strInhabitantCode_chr;
        // 检查日期
             public  string m_strCheckedDate_dat;
        // 检查月龄
             public  string m_strCheckedAge;
        // 体重（kg）
             public  double m_dblAvoirdupois_int = 0;
        // 体重等级
             public  string m_strAvoirdupoisGraded;
        // 身长（cm）
             public  double m_intStature_int;
        // 身长百分位
             public  string m_strStatureGraded;
        // 头围
             public  double m_intHeadSize_int;
        // sitting high
             public  double m_intSeatHigh_int;
        // chest size
             public  double m_intChestSize_int;
        // 营养筛查
             public  string m_strNutrition_vchr;
        // 皮肤筛查
             public  string m_strSkin_vchr;
        // 淋巴结筛查
             public  string m_strLYMPH_VCHR;
        //  健康问题
             public  double m_intHealthXimen_int;
        //左眼
             public  double m_dblLeftEye_int;
        // 右眼
             public  double m_dblRightEye_int;
        // 左耳
             public  string m_strLeftEar_vchr;
        // 右耳
             public  string m_strRightEar_vchr;
        // dental count
             public  int m_intToothCount_int;
        // 龋齿
             public  int m_intCaries_int;
        // 鼻
             public  string m_strNose_vchr;
        // 咽
             public  string m_strPharynx_vchr;
        // 扁桃体
             public  string m_strTonsil_vchr;
        // 胸廓
             public  string m_strChest_vchr;
        // heart
             public  string m_strHeart_vchr;
        // lung
             public  string m_strLung_vchr;
        // 腹部
             public  string m_strSinkFattiness_vchr;
        // 肝脏(ddc)
             public  string m_strLiver_vchr;
        // 脾脏（ddc）
             public  string m_strSpleen_vchr;
        // 生殖器
             public  string m_strGenitalia_vchr;
        //      语言
             public  string m_strLanguage_vchr;
        // 异常处理
             public  string m_strAction_vchr;
        // 此次血红蛋白值
             public  double m_dblHematin_int;
        // 碱性磷酸酶
             public  double m_dblAlkal_int;
        // 其他
             public  string m_strOther_vchr;
        // 喂养方式编码
             public  string m_strFeed_chr;
        // 喂养方式描述
             public  string m_strFeed;
        // 保健指导
             public  string m_strCare_vchr;
        // 下次检查日期
             public  string m_strNextCheckeDate_dat;
        // 下次检查日期注入值
             public System.DateTime m_dtmNextCheckeDate_dat;
        // 检查医生编码
             public  string m_strCheckDoctorID;
        // 检查医生
             public  string m_strCheckDoctor_chr;
        // 状态
             public  int m_intStatus_int;
        // WeightContrast编码
             public  int m_intWeightContrast_int;
        // WeightContrast
             public  string m_strWeightContrast_chr;
             /// <summary>
             /// From here on, fields start at string.Empty or 0, so a new instance returns empty
             /// text for these strings, while the string fields above start as null.
             /// </summary>
             public  string m_strCheckage_vchr = string.Empty;
        // 面色
             public  int m_intComplexion_int = 0;
             public  string m_strComplexion_vchr = string.Empty;
             /// <summary>
             /// Int code for skin alongside the text finding in m_strSkin_vchr; callers must set
             /// both, as nothing derives one from the other.
             /// </summary>
             public  int m_intSkin_int = 0;
        // 前囟
             public  double m_intBregma_h_int = 0;
             /// <summary>
             /// Second fontanelle measurement, paired with m_intBregma_h_int above; both are
             /// doubles despite the int in their names.
             /// </summary>
             public  double m_intBregma_v_int = 0;
             public  int m_intEyes_int = 0;
             public  int m_intEars_int = 0;
             public  int m_intHeartlung_int = 0;
             public  int m_intSinkfattiness_int = 0;
             /// <summary>
             /// Limbs are kept as an int code with text in m_strLimbs_vchr; the same code-plus-text
             /// pattern repeats below for walk, allergy, anus and genitalia, and umbilical region.
             /// </summary>
             public  int m_intLimbs_int = 0;
             public  string m_strLimbs_vchr = string.Empty;
             public  int m_intWalk_int = 0;
             public  string m_strWalk_vchr = string.Empty;
             public  string m_strRachitis_chr = string.Empty;
             /// <summary>
             /// A float, unlike the int and double fields around it.
             /// </summary>
             public  float m_intActivity_int = 0f;
             public  int m_intVitamind_int = 0;
             public  int m_intGrowthevaluate_int = 0;
             public  int m_intIllness_int = 0;
             public  int m_intReferrals_int = 0;
             /// <summary>
             /// Reason and organisation for a referral, kept as text beside the int in
             /// m_intReferrals_int.
             /// </summary>
             public  string m_strReferralsreason_vchr = string.Empty;
             public  string m_strReferralsorganiz_vchr = string.Empty;
             public  string m_strGuide_chr = string.Empty;
             public  string m_strZYJK_chr = string.Empty;
             public  int m_intGrowthevaluate_social_int = 0;
             public  string m_strChildillness_chr = string.Empty;
             public  string m_strChildill_pneumonia_vchr = string.Empty;
             public  string m_strChildill_laxness_vchr = string.Empty;
             public  string m_strChildill_trauma_vchr = string.Empty;
             public  string m_strChildill_other_vchr = string.Empty;
             public  int m_intAllergy_int = 0;
             public  string m_strAllergy_vchr = string.Empty;
             public  string m_strRachitisymptom_chr = string.Empty;
             public  int m_intAnusgenitalia_int = 0;
             public  string m_strAnusgenitalia_vchr = string.Empty;
             public  int m_intUmbilicalregion_int = 0;
             public  string m_strUmbilicalregion_vchr = string.Empty;
             public  int m_intBuildgrowthgraded_int = 0;
             public  string m_strEyes_vchr = string.Empty;
             public  string m_strEARS_vchr = string.Empty;
             /// <summary>
             /// Separate from m_strLiver_vchr and m_strSpleen_vchr; no property exposes it.
             /// </summary>
             public  int m_intLiverSpleen_int = 0;
        // 录入人
             public  string m_strEntryPersonID_chr = string.Empty;
             public  string m_strEntryPersonName_vchr = string.Empty;
             public  string m_strHead_vchr = string.Empty;
             /// <summary>
             /// A second head measurement field; M_intHeadSize_int reads m_intHeadSize_int, not
             /// this one.
             /// </summary>
             public  double m_dblHEADCIRCUMFERENCE_INT = 0;
             public  string m_strFEEDINGPATTERNSCODE_CHR = string.Empty;
             public  string m_strISADDSOLIDFOOD_CHR = string.Empty;
             public  string m_strFAMILIESSIGNATURE_VCHR = string.Empty;
        #endregion


        #region 变量属性
             /// <summary>
             /// Read-write wrapper; only this property, M_strCheckedDate_dat, M_strCheckedAge and
             /// M_strHead_vchr have setters.
             /// </summary>
             public long M_lngSeqId
             {
                 set { m_lngSeqId = value; }
                 get { return m_lngSeqId; }
             }

             /// <summary>
             /// Raw text behind M_dtCheckedDate_dat; setting it changes both that derived date and
             /// the record's sort position under CompareTo.
             /// </summary>
             public string M_strCheckedDate_dat
             {
                 set { m_strCheckedDate_dat = value; }
                 get { return m_strCheckedDate_dat; }
             }

             /// <summary>
             /// Read-only and derived: null or empty text gives DateTime.MinValue, otherwise
             /// Convert.ToDateTime parses the text with the current culture, so text in yyyy-MM-dd
             /// form yields that day at midnight; text that does not parse, including whitespace
             /// only, throws FormatException to the caller.
             /// </summary>
             public DateTime M_dtCheckedDate_dat
             {
                 get 
                 {
                     if(string.IsNullOrEmpty(m_strCheckedDate_dat))
                         return DateTime.MinValue ;
                     else
                         return  Convert.ToDateTime(m_strCheckedDate_dat); 
                 }
              }

             /// <summary>
             /// Check age in months as text; nothing here computes it from the check date.
             /// </summary>
             public string M_strCheckedAge
             {
                 set { m_strCheckedAge = value; }
                 get { return m_strCheckedAge; }
             }

             /// <summary>
             /// From here to M_strWeightContrast_chr the properties are get-only, so these values
             /// can only be written through their public fields.
             /// </summary>
             public double M_dblAvoirdupois_int
             {
                 get { return m_dblAvoirdupois_int; }
             }

             public string M_strAvoirdupoisGraded
             {
                 get { return m_strAvoirdupoisGraded; }
             }
             /// <summary>
             /// Returns a double, as do the head, sitting height and chest properties below,
             /// despite the int in their names.
             /// </summary>
             public double M_intStature_int
             {
                 get { return m_intStature_int; }
             }

             public string M_strStatureGraded
             {
                 get { return m_strStatureGraded; }
             }

             public double M_intHeadSize_int
             {
                 get { return m_intHeadSize_int; }
             }

             public double M_intSeatHigh_int
             {
                 get { return m_intSeatHigh_int; }
             }

             public double M_intChestSize_int
             {
                 get { return m_intChestSize_int; }
             }

             public string  M_strNutrition_vchr
             {
                 get { return m_strNutrition_vchr; }
             }

             public string M_strSkin_vchr
             {
                 get { return m_strSkin_vchr; }
             }

             public string M_strLYMPH_VCHR
             {
                 get { return m_strLYMPH_VCHR; }
             }

             public double M_intHealthXimen_int
             {
                 get { return m_intHealthXimen_int; }
             }
             /// <summary>
             /// Eye readings are doubles, while the ear findings below are text.
             /// </summary>
             public double M_dblLeftEye_int
             {
                 get { return m_dblLeftEye_int; }
             }

             public double  M_dblRightEye_int
             {
                 get { return m_dblRightEye_int; }
             }

             public string  M_strLeftEar_vchr
             {
                 get { return m_strLeftEar_vchr; }
             }

             public string  M_strRightEar_vchr
             {
                 get { return m_strRightEar_vchr; }
             }

             public int  M_intToothCount_int
             {
                 get { return m_intToothCount_int; }
             }

             public int M_intCaries_int
             {
                 get { return m_intCaries_int; }
             }

             public string M_strNose_vchr
             {
                 get { return m_strNose_vchr; }
             }

             public string M_strPharynx_vchr
             {
                 get { return m_strPharynx_vchr; }
             }

             public string M_strTonsil_vchr
             {
                 get { return m_strTonsil_vchr; }
             }

             public string M_strChest_vchr
             {
                 get { return m_strChest_vchr; }
             }

             public string M_strHeart_vchr
             {
                 get { return m_strHeart_vchr; }
             }

             public string M_strLung_vchr
             {
                 get { return m_strLung_vchr; }
             }

             public string M_strSinkFattiness_vchr
             {
                 get { return m_strSinkFattiness_vchr; }
             }

             public string M_strLiver_vchr
             {
                 get { return m_strLiver_vchr; }
             }

             public string M_strSpleen_vchr
             {
                 get { return m_strSpleen_vchr; }
             }

             public string M_strGenitalia_vchr
             {
                 get { return m_strGenitalia_vchr; }
             }

             public string M_strLanguage_vchr
             {
                 get { return m_strLanguage_vchr; }
             }

             public string M_strAction_vchr
             {
                 get { return m_strAction_vchr; }
             }

             public double M_dblHematin_int
             {
                 get { return m_dblHematin_int; }
             }

             public double M_dblAlkal_int
             {
                 get { return m_dblAlkal_int; }
             }

             public string M_strOther_vchr
             {
                 get { return m_strOther_vchr; }
             }

             /// <summary>
             /// Returns the feeding description, not the code held in m_strFeed_chr.
             /// </summary>
             public string  M_strFeed
             {
                 get { return m_strFeed; }
             }

             public string  M_strCare_vchr
             {
                 get { return m_strCare_vchr; }
             }

             /// <summary>
             /// Returns the text field; the DateTime in m_dtmNextCheckeDate_dat is not exposed and
             /// is not derived from this text.
             /// </summary>
             public string M_strNextCheckeDate_dat
             {
                 get { return m_strNextCheckeDate_dat; }
             }

             /// <summary>
             /// Returns the doctor's name; the code in m_strCheckDoctorID has no property.
             /// </summary>
             public string M_strCheckDoctor_chr
             {
                 get { return m_strCheckDoctor_chr; }
             }

             /// <summary>
             /// Returns the text; the int in m_intWeightContrast_int has no property.
             /// </summary>
             public string M_strWeightContrast_chr
             {
                 get { return m_strWeightContrast_chr; }
             }

             /// <summary>
             /// Read-write, unlike the value properties above it.
             /// </summary>
             public string M_strHead_vchr
             {
                 set { m_strHead_vchr = value; }
                 get { return m_strHead_vchr; }
             }
             #endregion

        #region IComparable<clsChildHealthChecked_VO> 成员

             /// <summary>
             /// Orders by M_dtCheckedDate_dat, so records with a null or empty check date come
             /// first as DateTime.MinValue, and equal dates return 0; for example, a record checked
             /// a month before another returns a negative value. other must not be null, since its
             /// property is read directly, and an unparseable date on either side throws during the
             /// sort.
             /// </summary>
             public int CompareTo(clsChildHealthChecked_VO other)
             {
                 return DateTime.Compare(
                    M_dtCheckedDate_dat,
                   other.M_dtCheckedDate_dat);
             }
             #endregion
         }

    }
