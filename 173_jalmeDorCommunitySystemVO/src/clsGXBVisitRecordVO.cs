/*
 * Records one follow-up visit for a resident as a serializable value object. Measurements and free
 * text are strings, coded answers are ints, and visit dates are held as strings behind DateTime
 * properties. Those properties convert on every access: reading an unset or empty date gives
 * DateTime.MinValue, reading any other text parses it with Convert.ToDateTime, and writing stores
 * value.ToString(). String fields have no initializers here, so unset ones are null.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public class clsGXBVisitRecordVO :jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strINHABITANTCODE_CHR;                                        // 健康档案编码
        public int m_intSTATUS_INT;                                                   // 状态
        public string m_strRECORDDATE_DAT;                                            //  随访时间 Char (10) 
        public string m_strNEXTRECORDATE_DAT;                                         //  下次随访时间 Char (10)
        public string m_strRECORDDOCNAME_VCHR;                                        //  随访医生签字 varchar (30)
        public int m_intVISITTYPE_INT;                                                //  随访方式 1/2/3/4
        public string m_strCHDSYMPTOM_CHR;                                            //  冠心病症状 Char (10)
        public string m_strCHDSYMPTOM_VCHR;                                           //  冠心病症状其它 varchar(20)
        public string m_strCOMPLICATION_CHR;                                          //  并发症变化 Char (10)
        public string m_strSIGN_BLUTDRUCK_SBP_VCHR;                                   //  体征－收缩压 varchar (50)
        public string m_strSIGN_BLUTDRUCK_DBP_VCHR;                                   //  体征－舒张压 varchar (50)
        public string m_strSIGN_PULSTAR_VCHR;                                         //  体征－脉率  varchar (50)
        public string m_strSIGN_BREATHE_VCHR;                                         //  体征－呼吸  varchar (50)
        /// <summary>
        /// An int despite the CHR suffix; it reads 0 both when unset and when 0 is the chosen code.
        /// </summary>
        public int m_intTAKEMEDICINE_CHR;                                             //  服药情况 int
        public string m_strTAKEMEDICINE_REASON_CHR;                                   //  漏服原因 Char (10) 
        public string m_strTAKEMEDICINE_REASON_VCHR;                                  //  漏服错药及其它 varchar (20) 
        public string m_strNONDRUGTHERAPY_CHR;                                        //  非药物治疗 varchar (200) 
        public int m_intVISITCLASSIFY_INT;                                            //  分类 1/2/3/4
        public string m_strDOCTORADVICE_CHR;                                          //  医生建议 varchar (200)  
        public string m_strDOCTORADVICE_CHECK_CHR;                                    //  检查内容 varchar (200)
        public int m_intREFERRALS_INT;                                                //  建议转诊 int 
        public string m_strREFERRALSREASON_VCHR;                                      //  转诊原因 varchar (200) 
        public string m_strREFERRALSORGANIZ_VCHR;                                     //  机构 varchar (200)   
        public string m_strREFERRALSAIM_CHR;                                          //  希望解决问题 Char (10) 
        public string m_strREFERRALSAIM_VCHR;                                         //  希望解决问题的描述 varchar (200) 
        public int m_intACCEPTMANAGE_INT;                                             //  是否接受下次管理 int  
        public string m_strEntryPersonName_vchr;                                      //  随访人签字   varchar (20) 
        public string m_strOPERATORID_CHR;                                            //  操作员
        public DateTime m_dtOPERATEDATE_DAT;                                          //  操作日期

        /// <summary>
        /// Wraps m_lngSEQID_INT, which is declared at the end of the class; field order has no
        /// effect in C#.
        /// </summary>
        public long M_lngSEQID_int
        {
            get { return m_lngSEQID_INT; }
            set { m_lngSEQID_INT = value; }
        }
        /// <summary>
        /// Returns this same instance, not a copy, so changes made through it change the record.
        /// </summary>
        public clsGXBVisitRecordVO M_objTNBVisitRecord
        {
            get { return this; }
        }
        /// 随访时间
        public DateTime M_dtmRECORDDATE_DAT
        {
            get
            {
                // Both null and empty fall back to DateTime.MinValue instead of throwing, so
                // callers can test for MinValue to detect a missing visit date.
                if (string.IsNullOrEmpty(m_strRECORDDATE_DAT))
                {
                    return DateTime.MinValue;
                }
                else
                {
                    // Parses with the current culture's rules. Text that is not a date throws
                    // FormatException. A numeric date such as 04/07 is read month first or day
                    // first depending on culture.
                    return Convert.ToDateTime(m_strRECORDDATE_DAT);
                }
            }
            // Stores the current culture's general date-and-time text, so the string includes a
            // time part even at midnight. It is never empty, so reading it back always skips the
            // MinValue check.
            set { m_strRECORDDATE_DAT = value.ToString(); }
        }

        /// 下次随访时间
        public DateTime M_dtmNEXTRECORDATE_DAT
        {
            get
            {
                // Same null-or-empty rule as the visit date.
                if (string.IsNullOrEmpty(m_strNEXTRECORDATE_DAT))
                {
                    return DateTime.MinValue;
                }
                else
                {
                    return Convert.ToDateTime(m_strNEXTRECORDATE_DAT);
                }
            }
            set { m_strNEXTRECORDATE_DAT = value.ToString(); }
        }
        public long m_lngSEQID_INT = 0;
    }
}
