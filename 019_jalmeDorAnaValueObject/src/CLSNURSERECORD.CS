using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    [Serializable]
    public class clsNurseRecord : clsRecordContentBase
    {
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
        public string m_strSex ;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName;
        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedNo;
        /// <summary>
        /// 生日
        /// </summary>
        public System.DateTime m_dtmBirthDay;
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge; 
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
        /// 手术类型
        /// </summary>
        public string m_stroperationtype_chr;
        /// <summary>
        /// 精神状态
        /// </summary>
        public string m_strMindstuat_chr;
        /// <summary>
        /// 血压
        /// </summary>
        public string m_strBloodpa_chr;
        /// <summary>
        /// 脉率
        /// </summary>
        public string m_strPulse_chr;
        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strBreathe_chr;
        /// <summary>
        /// 开始手术时间
        /// </summary>
        public System.DateTime m_dtmOperstart_dat;
        /// <summary>
        /// 手术医生
        /// </summary>
        public string m_strOperdoctor_vchr;
        /// <summary>
        /// 巡回护士
        /// </summary>
        public string m_strNurse_vchr;
        /// <summary>
        /// 灭菌检查
        /// </summary>
        public string m_strSterilizationchec_chr;
        /// <summary>
        /// 注意事项
        /// </summary>
        public string m_strAttentionchec_chr;
        /// <summary>
        /// 使用抗生素
        /// </summary>
        public string m_strAntibioticsuse_vchr;
        /// <summary>
        /// 手术电切
        /// </summary>
        public string m_strOperbody_vchr ;
        /// <summary>
        /// 手术电切 TextBox
        /// </summary>
        public string m_strOperbodyother_vchr;
        /// <summary>
        /// 电刀
        /// </summary>
        public string m_strElectrotome_chr;
        /// <summary>
        /// 电刀型号
        /// </summary>
        public string m_strElectrotometype_vchr;
        /// <summary>
        /// 负极置人
        /// </summary>
        public string m_strNegativestasion_chr;
        /// <summary>
        /// 负极位置
        /// </summary>
        public string m_strNegativestasioned_chr;
        /// <summary>
        /// 全身皮肤开始
        /// </summary>
        public string m_strAllskinopstart_chr;
        /// <summary>
        /// 全身皮肤开始描述
        /// </summary>
        public string m_strAllskinopstartdescri_vchr;
        /// <summary>
        /// 全身皮肤结束
        /// </summary>
        public string m_strAllskinopend_chr;
        /// <summary>
        /// 全身皮肤结束描述
        /// </summary>
        public string m_strAllskinopenddescri_vchr;
        /// <summary>
        /// 术组人员
        /// </summary>
        public string m_strHemostasisuse_chr;
        /// <summary>
        /// 部位
        /// </summary>
        public string m_strHemostasisusebody_chr;
        /// <summary>
        /// 部位
        /// </summary>
        public string m_strHemostasisusebodyZS_chr;
        /// <summary>
        /// 部位
        /// </summary>
        public string m_strHemostasisusebodyZX_chr;
        /// <summary>
        /// 部位
        /// </summary>
        public string m_strHemostasisusebodyYS_chr;
        /// <summary>
        /// 部位
        /// </summary>
        public string m_strHemostasisusebodyYX_chr;
        /// <summary>
        /// 止血带压力 
        /// </summary>
        public string m_strHemostasispa_chrZS;
        /// <summary>
        /// 驱血时间
        /// </summary>
        public System.DateTime m_dtmHemostasis_dat;
        /// <summary>
        /// 充气时间
        /// </summary>
        public System.DateTime m_datDeflate_dat;
        /// <summary>
        /// 输血输液
        /// </summary>
        public string m_strTransfusion_chr;
        /// <summary>
        /// 出血量
        /// </summary>
        public string m_strTransfusionblood_chr;
        /// <summary>
        /// 血型
        /// </summary>
        public string m_strBloodtype_chr;
        /// <summary>
        /// 出血量Label
        /// </summary>
        public string m_strBloodlose_chr;
        /// <summary>
        /// 尿量
        /// </summary>
        public string m_strUrinevolume_chr;
        /// <summary>
        /// 输血输液 TextBox
        /// </summary>
        public string m_strTransfusionother_vchr;
        /// <summary>
        /// 消毒液
        /// </summary>
        public string m_strDisinfectant_chr;
        /// <summary>
        /// 消毒液Text
        /// </summary>
        public string m_strDisinfectantother_vchr;
        /// <summary>
        /// X光
        /// </summary>
        public string m_strXray_chr;
        /// <summary>
        ///  引流管
        /// </summary>
        public string m_strDrainageHas_chr;
        /// <summary>
        /// 引流管ComboBox m_strDrainage
        /// </summary>
        public string m_strDrainage_chr;
        /// <summary>
        /// 引流管  引流管TextBox m_strDrainageother
        /// </summary>
        public string m_strDrainageother_chr;
        /// <summary>
        /// 名称
        /// </summary>
        public string m_strInsertthingname_vchr;
        /// <summary>
        /// 型号
        /// </summary>
        public string m_strInsertthingtype_vchr;
        /// <summary>
        /// 放置部位
        /// </summary>
        public string m_strInsertthingaddr_vchr;
        /// <summary>
        /// 检查
        /// </summary>
        public string m_strInsertthingcheck_vchr;
        /// <summary>
        /// 标签数量
        /// </summary>
        public string m_strSpecimen_vchr;
        /// <summary>
        /// 标签数量TextBox
        /// </summary>
        public string m_strSpecimenpy_vchr;
        /// <summary>
        /// 血栓蛋白切片TextBox
        /// </summary>
        public string m_strSpecimenbl_vchr;
        /// <summary>
        /// 标本类24Label
        /// </summary>
        public string m_strSpecimenother_vchr;
        /// <summary>
        /// 标签数量Text
        /// </summary>
        public string m_strSpecimenstuate_vchr;
        /// <summary>
        /// 冰冻送检
        /// </summary>
        public string m_strFrozenthing_chr;
        /// <summary>
        /// 冰冻送检num
        /// </summary>
        public string m_strFrozenthingnum_chr;
        /// <summary>
        /// 冰冻送检cho
        /// </summary>
        public string m_strFrozenthingstuate_chr;
        /// <summary>
        /// 手术结束时间
        /// </summary>
        public System.DateTime m_datOperend_dat;
        /// <summary>
        /// 离室时间
        /// </summary>
        public System.DateTime m_datLeavetime_dat;
        /// <summary>
        /// 血压
        /// </summary>
        public string m_strEndbloodpa_chr;
        /// <summary>
        /// 脉率
        /// </summary>
        public string m_strEndpulse_chr;
        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strEndbreathe_chr;
        /// <summary>
        /// 敷料包扎
        /// </summary>
        public string m_strEndoperationdic;
        /// <summary>
        /// 敷料包扎
        /// </summary>
        public string m_strEnddicOther;
        /// <summary>
        /// 生命体征
        /// </summary>
        public string m_strlife_chr;
        /// <summary>
        /// 其他
        /// </summary>
        public string m_strContent_vchr;
        /// <summary>
        /// 巡回护士签名时间
        /// </summary>
        public System.DateTime m_datSignnametime_dat;
        /// <summary>
        /// 手术间编号
        /// </summary>
        public string m_strOprationRome_chr;
        /// <summary>
        /// 进室时间
        /// </summary>
        public System.DateTime m_datInRomeTime_dat;
        /// <summary>
        /// 麻醉医生
        /// </summary>
        public string m_strAnasignName ;
        /// <summary>
        /// 常规消毒器部位
        /// </summary>
        public string m_strUseTimeZS;
        /// <summary>
        /// 常规消毒器部位
        /// </summary>
        public string m_strUseTimeZX;
        /// <summary>
        /// 常规消毒器部位
        /// </summary>
        public string m_strUseTimeYS;
        /// <summary>
        /// 常规消毒器部位
        /// </summary>
        public string m_strUseTimeYX;
        /// <summary>
        /// 时间
        /// </summary>
        public string m_strHemostasispa_chrZX;
        public string m_strHemostasispa_chrYS;
        public string m_strHemostasispa_chrYX;
        /// <summary>
        /// 止血带压力
        /// </summary>
        public string m_strHemostasispa_chr;
        /// <summary>
        /// 时间
        /// </summary>
        public string m_strUseTime;
        public string m_strcboHemostasispaZS;
        public string m_strcboHemostasispaZX;
        public string m_strcboHemostasispaYS;
        public string m_strcboHemostasispaYX;
        public DateTime m_dtpdoctortime;

    }
}
