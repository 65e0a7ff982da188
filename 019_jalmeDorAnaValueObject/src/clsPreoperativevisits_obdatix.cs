using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    ///  麻醉前访视表类
    /// </summary>
    [Serializable()]
    public class clsPreoperativevisits_obdatix : clsRecordContentBase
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
        /// 其他
        /// </summary>
        public string m_strGeneralOther_vcr;
        /// <summary>
        /// 生日
        /// </summary>
        public System.DateTime m_dtmBirthDay;
        /// <summary>
        /// 一般情况
        /// </summary>
        public string m_strIngeneral_chr;
        /// <summary>
        /// 美国麻醉医师协会分级(ASA)
        /// </summary>
        public string m_strAsalevel_chr;
        /// <summary>
        /// 生命体征-体温
        /// </summary>
        public string m_strLifeT_vchr;
        /// <summary>
        /// 生命体征-脉搏
        /// </summary>
        public string m_strLifeP_vchr;
        /// <summary>
        /// 生命体征-呼吸
        /// </summary>
        public string m_strLifeR_vchr;
        /// <summary>
        /// 生命体征-血压
        /// </summary>
        public string m_strLifeBP_vchr;
        /// <summary>
        /// 生命体征-体重
        /// </summary>
        public string m_strLifeW_vchr;
        /// <summary>
        /// 生命体征-身高
        /// </summary>
        public string m_strLifeH_vchr;
        /// <summary>
        /// 过敏
        /// </summary>
        public string m_strAllergy_vchr;
        /// <summary>
        /// 既往病史病史      
        /// </summary>
        public string m_strillhistoryno_chr;
        /// <summary>
        /// 既往病史其他      
        /// </summary>
        public string m_strillhistoryOther_vchr;
        /// <summary>
        /// 循环      
        /// </summary>
        public string m_strcycle_chr;
        /// <summary>
        /// 循环其他      
        /// </summary>
        public string m_strcycleother_vchr;
        /// <summary>
        /// 内分泌              
        /// </summary>
        public string m_strendocrine_chr;
        /// <summary>
        /// 内分泌其他              
        /// </summary>
        public string m_strendocrineother_vchr;
        /// <summary>
        /// 呼吸              
        /// </summary>
        public string m_strbreath_chr;
        /// <summary>
        /// 呼吸其他              
        /// </summary>
        public string m_strbreathother_vchr;
        /// <summary>
        /// 脊柱              
        /// </summary>
        public string m_strspinal_chr;
        /// <summary>
        /// 脊柱其他              
        /// </summary>
        public string m_strspinalother_vchr;
        /// <summary>
        /// 消化              
        /// </summary>
        public string m_strdigestion_chr;
        /// <summary>
        /// 消化其他              
        /// </summary>
        public string m_strdigestionother_vchr;
        /// <summary>
        /// 神经              
        /// </summary>
        public string m_strnervous_chr;
        /// <summary>
        /// 神经其他              
        /// </summary>
        public string m_strnervousother_vchr;
        /// <summary>
        /// 血液病              
        /// </summary>
        public string m_strblood_chr;
        /// <summary>
        /// 血液病              
        /// </summary>
        public string m_strbloodother_vchr;
        /// <summary>
        /// 输血史              
        /// </summary>
        public string m_strbloodchek_chr;
        /// <summary>
        /// 输血史              
        /// </summary>
        public string m_strbloodchekother_vchr;
        /// <summary>
        /// 药物使用史              
        /// </summary>
        public string m_strnbloodnomal_chr;
        /// <summary>
        /// 药物使用史              
        /// </summary>
        public string m_strnbloodother_vchr;
        /// <summary>
        /// 吸烟              
        /// </summary>
        public string m_strgsnomal_vchr;
        /// <summary>
        /// 吸烟              
        /// </summary>
        public string m_strgsother_vchr;
        /// <summary>
        /// 饮酒              
        /// </summary>
        public string m_strsnomol_chr;
        /// <summary>
        /// 饮酒              
        /// </summary>
        public string m_strsother_vchr;
        /// <summary>
        /// 血球分析              
        /// </summary>
        public string m_strbloodanalysis_chr;
        /// <summary>
        /// 血球分析              
        /// </summary>
        public string m_strblanalysisot_vchr;
        /// <summary>
        /// 电解质              
        /// </summary>
        public string m_strelectrolyte_chr;
        /// <summary>
        /// 电解质              
        /// </summary>
        public string m_strelectrolyteot_vchr;
        /// <summary>
        /// 血糖                
        /// </summary>
        public string m_strbloodsugar_chr;
        /// <summary>
        /// 血糖                
        /// </summary>
        public string m_strbloodsugarot_vchr;
        /// <summary>
        /// 尿常规                
        /// </summary>
        public string m_strurine_chr;
        /// <summary>
        /// 尿常规                
        /// </summary>
        public string m_strurineother_chr;
        /// <summary>
        /// 写时间
        /// </summary>
        public DateTime m_dtmWritedate;

        /// <summary>
        /// 备注
        /// </summary>
        public string remark_vchr;
    }
}
