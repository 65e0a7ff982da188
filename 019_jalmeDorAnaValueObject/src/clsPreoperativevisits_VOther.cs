using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    ///  麻醉前访视表类
    /// </summary>
    [Serializable()]
    public class clsPreoperativevisits_VOther : clsRecordContentBase
    {
        /// <summary>
        /// 术前诊断
        /// </summary>
        public string m_strPreoperativediagnosis_chr;
        /// <summary>
        /// 手术名称
        /// </summary>
        public string m_strOperationname_chr;
        /// <summary>
        /// 麻醉方式
        /// </summary>
        public string m_strAnamode_chr;
         /// <summary>
        /// 过敏史
        /// </summary>
        public string m_strAllergyno_chr ;
         /// <summary>
        /// 过敏说明
        /// </summary>
        public string m_strAllergy_chr;
     
        /// <summary>
         /// 麻醉史  
        /// </summary>
        public string m_strAnahistory_chr;
        /// <summary>
        /// 麻醉史说明   
        /// </summary>
        public string m_strAnahistoryno_chr;
         /// <summary>
        /// 口咽
        /// </summary>
        public string m_strAirwayno_chr;
       /// <summary>
        /// 一般情况
        /// </summary>
        public string m_strIngeneral_chr;


        /// <summary>
        /// 美国麻醉医师协会分级(ASA)
        /// </summary>
        public string m_strAsalevel_chr;
        /// <summary>
        /// 口咽腭弓        
        /// </summary>
        public string m_strAirwaywidesmall_chr;
        /// <summary>
        /// 口咽-牙齿    
        /// </summary>
        public string m_strAirwaytoothno_chr;
        /// <summary>
        /// 口咽-MCP分级         
        /// </summary>
        public string m_strMallampati_chr;
        /// <summary>
        /// 口咽-颈椎              
        /// </summary>
        public string m_strAirwaysmalljaw_chr;
        /// <summary>
        /// 口咽-张口     
        /// </summary>
        public string m_strAirwayexcursion_chr;
        /// <summary>
        /// 口咽-甲颏            
        /// </summary>
        public string m_strAirwayyjlong_chr;
        /// <summary>
        /// 口咽-颈椎      
        /// </summary>
        public string m_strAirwayneck_chr;
        /// <summary>
        /// 口咽-寰颈枕            
        /// </summary>
        public string m_strAirwayadams_chr;
        /// <summary>
        /// 口咽-胸颌              
        /// </summary>
        public string m_strBandiet_chr;
        /// <summary>
        /// 口咽-颈短             
        /// </summary>
        public string m_strAirwayneckshort_chr;
        /// <summary>
        /// 口咽-插管        
        /// </summary>
        public string m_strAirwaydifficult_vchr;
        /// <summary>
        /// 估计风险-手术小                     
        /// </summary>
        public string m_strRisksmall_chr;
        /// <summary>
        /// 估计风险-手术中                    
        /// </summary>
        public string m_strRiskmid_chr;
        /// <summary>
        /// 估计风险-手术大               
        /// </summary>
        public string m_strRiskbig_chr;
        /// <summary>
        /// 估计风险-手术大              
        /// </summary>
        public string m_strRiskverybig_vchr;
        /// <summary>
        /// 估计风险-手术极大
        /// </summary>
        public string m_strRiskmax_vchr;
        /// <summary>
        /// 状态
        /// </summary>
        public string m_intStatus_int;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName;
        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedNo;
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge;
        /// <summary>
        /// 麻醉计划其他
        /// </summary>
        public string m_strAnaorderother_vcr;
        /// <summary>
        /// 给药途径
        /// </summary>
        public string m_strAnado_vcr;
        /// <summary>
        /// 给药途径(其它)
        /// </summary>
        public string m_strAnadother_vcr;
        /// <summary>
        /// 生日
        /// </summary>
        public System.DateTime m_dtmBirthDay;
        /// <summary>
        /// 既往病史病史      
        /// </summary>
        public string m_strIllhistoryno_vchr;
        /// <summary>
        /// 高血压             
        /// </summary>
        public string m_strHypertension_vchr ;
        /// <summary>
        /// 心脏病       
        /// </summary>
        public string m_strHeart_vchr;
        /// <summary>
        /// 糖尿病            
        /// </summary>
        public string m_strGlycuresis_vchr;
        /// <summary>
        /// 哮喘                   
        /// </summary>
        public string m_strAsthma_vchr;
        /// <summary>
        /// 肺结核          
        /// </summary>
        public string m_strLungerhis_vchr;
        /// <summary>
        /// 脑血管病   
        /// </summary>
        public string m_strCerebral_vchr;
         /// <summary>
        /// 结节症           
        /// </summary>
        public string m_strNodule_vchr;
         /// <summary>
        /// 癫痫           
        /// </summary>
        public string m_strEpilepsia_vchr;
        /// <summary>
        /// 脊柱畸形                    
        /// </summary>
        public string m_strSpineill_vchr;
         /// <summary>
        /// 脊柱畸形脊柱                        
        /// </summary>
        public string m_strSpine_vchr;
         /// <summary>
        /// 脊柱畸形其他                
        /// </summary>
        public string m_strSpineOther_vchr;
       /// <summary>
        /// 胃病                
        /// </summary>
        public string m_strGastroenterology_vchr;
         /// <summary>
        /// 内分泌甲亢                      
        /// </summary>
        public string m_strIllother_vchr;
       /// <summary>
        /// 体温          
        /// </summary>
        public string m_strLifeT_vchr;
         /// <summary>
        /// 脉搏                
        /// </summary>
        public string m_strLifeP_vchr;
         /// <summary>
        /// 呼吸                
        /// </summary>
        public string m_strLifeR_vchr;
       /// <summary>
        /// 血压                
        /// </summary>
        public string m_strLifeBP_vchr;
       /// <summary>
        /// 体重            
        /// </summary>
        public string m_strLifeW_vchr;
       /// <summary>
        /// 意识清           
        /// </summary>
        public string m_strMindsober_vchr;
         /// <summary>
        /// 意识精神          
        /// </summary>
        public string m_strMindsleep_vchr;
        /// <summary>
        /// 意识睡眠                    
        /// </summary>
        public string m_strMindsleeping_vchr;
        /// <summary>
         /// 意识欠佳            
        /// </summary>
        public string m_strMindsleeped_vchr;
        /// <summary>
         /// 肺部杂音            
        /// </summary>
        public string m_strLungno_vchr ;
         /// <summary>
        /// 肺部啰音      
        /// </summary>
        public string m_strLungdifficult_vchr;
         /// <summary>
        /// 肺部痰鸣          
        /// </summary>
        public string m_strLungahi_vchr;
         /// <summary>
        /// 肺部其他        
        /// </summary>
        public string m_strLungly_vchr;
       /// <summary>
        /// 肺部其他其他        
        /// </summary>
        public string m_strLungother_vchr;
         /// <summary>
        /// 心脏心率          
        /// </summary>
        public string m_strHeartno_vchr;
         /// <summary>
        /// 心脏心律                 
        /// </summary>
        public string m_strHeartwidebig_vchr;
         /// <summary>
        /// 心脏杂音               
        /// </summary>
        public string m_strHeartdiffrent_vchr;
         /// <summary>
        /// 心脏其他            
        /// </summary>
        public string m_strHeartzy_vchr;
        /// <summary>
        /// 心脏其他其他                
        /// </summary>
        public string m_strHeartother_vchr;
        /// <summary>
        /// 麻醉医嘱手术室              
        /// </summary> 
        public string m_strAnadocusesa_vchr;
         /// <summary>
        /// 麻醉医嘱麻醉科            
        /// </summary>
        public string m_strAnadocusena_vchr;
         /// <summary>
        /// 麻醉医嘱病房             
        /// </summary>
        public string m_strAnadocusega_vchr;
         /// <summary>
        /// 麻醉医嘱PCA                  
        /// </summary>
        public string m_strAnapca_vchr;
       /// <summary>
        /// 血常规        
        /// </summary>
        public string m_strBloodNomal_VCHR;
        /// <summary>
         /// 血常规其他         
        /// </summary>
        public string m_strBloodOther_VCHR;
         /// <summary>
        /// 血常规———型           
        /// </summary>
        public string m_strBloodTYPE_VCHR;
         /// <summary>
        /// 血常规———RH                 
        /// </summary>
        public string m_strBloodRH_VCHR;
        /// <summary>
        /// 生化              
        /// </summary>
        public string m_strNBloodNomal_VCHR;
        /// <summary>
         /// 生化其他              
        /// </summary>
        public string m_strNBloodOther_VCHR;
         /// <summary>
        /// 尿常规              
        /// </summary>
        public string m_strGSNomal_VCHR;
         /// <summary>
        /// 尿常规其他               
        /// </summary>
        public string m_strGSOther_VCHR;
        /// <summary>
        /// 血凝          
        /// </summary>
        public string m_strXPNomal_VCHR;
        /// <summary>
        /// 血凝其他          
        /// </summary>
        public string m_strXPOther_VCHR;
        /// <summary>
        /// CECG         
        /// </summary>
        public string m_strECGNomal_VCHR;
        /// <summary>
        /// CECG其他        
        /// </summary>
        public string m_strECGOther_VCHR;

        /// <summary>
        /// 蛛网膜下腔穿刺-适应症              
        /// </summary>
        public string m_strAnaHas_vchr;
        /// <summary>
        /// 蛛网膜下腔穿刺-适应症其它          
        /// </summary>
        public string m_strThinOther_vchr;
        /// <summary>
        /// 麻醉医师签名          
        /// </summary>
        public string m_strAnasignName_vchr;
        /// <summary>
        /// 核查签名          
        /// </summary>
        public string m_strTecsignName_vchr;
        /// <summary>
        /// 访视时间          
        /// </summary>
        public DateTime m_datTime;

        //生化－基础项目
        /// <summary>
        ///生化－谷丙转氨酶-ALT
        /// </summary>
        public string m_strbg_vchr;
        /// <summary>
        ///生化－谷草转氨酶-AST
        /// </summary>
        public string m_strwbc_vchr;
        /// <summary>
        ///生化－γ谷胺转肽酶-GGT
        /// </summary>
        public string m_strrbc_vchr;
        /// <summary>
        ///生化－白蛋白-ALB
        /// </summary>
        public string m_strhb_vchr;
        /// <summary>
        ///生化－总胆红素TBIL
        /// </summary>
        public string m_strhct_vchr;
        /// <summary>
        ///生化－尿素氮BUN
        /// </summary>
        public string m_strplt_vchr;
        /// <summary>
        ///生化－肌苷CRE
        /// </summary>
        public string m_strpt_vchr;
        /// <summary>
        ///血球分析－血红蛋白
        /// </summary>
        public string m_straptt_vchr;
        /// <summary>
        ///血球分析－红细胞计数
        /// </summary>
        public string m_stralt_vchr;
        /// <summary>
        ///血球分析－血细胞比容
        /// </summary>
        public string m_strast_vchr;
        /// <summary>
        ///血球分析－血小板计数
        /// </summary>
        public string m_strggt_vchr;
        /// <summary>
        ///凝血功能－凝血酶原时间
        /// </summary>
        public string m_strag_vchr;
        /// <summary>
        ///凝血功能－活化部分凝血活酶时间
        /// </summary>
        public string m_strbun_vchr;
        /// <summary>
        ///凝血功能－国际标准化比值
        /// </summary>
        public string m_strgul_vchr;
        /// <summary>
        ///其他（术前检查）                                               
        /// </summary>
        public string m_strcheckother_vchr;
        /// <summary>
        ///其他（术前通知）         
        /// </summary>
        public string m_strnoticeother_vchr;
    }
}
