/*
 * Declares two serializable classes on clsRecordContentBase and adds no logic to either. The first
 * holds an anaesthesia charge item in private fields: its codes, price, units and dosage, followed
 * by per-patient additions. The second holds an anaesthesia plan. Most plan items appear three
 * times: as an _All string, as an XML string and as a plain value. These three forms are separate
 * fields, and nothing in the class keeps them in step.
 */
using System;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.ValueObject {
    /// <summary>
    /// 麻醉收费值对象类
    /// </summary>
    [Serializable]
    public class clsAanesthesiaCharge : clsRecordContentBase {
        private int anaid_int;//--手术麻醉项目id
        private string itemid_chr;//--项目编码ID
        private int status_int;//--状态
        private string itemname_vchr;//--名称
        private string itemcode_vchr;//--编码
        private string itempycode_chr;//--拼音码
        private string itemwbcode_chr;//--五笔码
        private string itemspec_vchr;//--规格
        private string itemsrcid_vchr;//--厂家
        private int itemsrctype_int;//--1厂家产地 0 医院生产
        /// <summary>
        /// Price and purchase price (tradeprice_mny) are both int, so they can hold whole amounts
        /// only.
        /// </summary>
        private int itemprice_mny;//--价格
        private string itemunit_chr;//--最小单位
        private string itemopunit_chr;//-门诊单位
        private string itemipunit_chr;//-住院计价单位
        private string itemopcalctype_chr;//--门诊医嘱计价单位默认为最小单位
        private string itemipcalctype_chr;//--住院医嘱计价单位默认为最小单位
        /// <summary>
        /// dosage_dec and packqty_dec are int, so dosage and conversion factor take whole numbers
        /// only. Either one reads 0 until it is assigned.
        /// </summary>
        private int dosage_dec;//--剂量默认为1
        private string dosageunit_chr;//--剂量单位默认为剂量单位
        private int isgroupitem_int;//--是否是组套项目
        private string itemcatid_chr;//--项目类型
        private string usageid_chr;//--途径编码
        private string itemopcode_chr;//--门诊医嘱类型
        private int packqty_dec;//--换算系数
        private int tradeprice_mny;//--进价
        private string itemcommname_vchr;//--商品名
        private int mediccount_int;//--处方前后

        //个性化项目增加
        private int signsequence;
        private string inpatientid_chr;
        private string createuserid_chr;
        private DateTime modifydate_dat;
        private string modifyuserid_chr;
        private string operationname_chr;
        private string anamode_chr;
    }
}

namespace jalmeDor.Ana.ValueObject {
    /// <summary>
    /// 麻醉计划值对象类
    /// </summary>
    [Serializable]
    public class clsAnaesthesia_Plan_obdatixValue : clsRecordContentBase {
        /// <summary>
        /// Each plan item comes as an _All string and an XML string. Its plain value of the same
        /// name follows further down. The same item list also appears on clsAnaesthesiaPlan and
        /// clsAnaesthesia_PlanValue.
        /// </summary>
        public string m_strWeight_All;
        public string m_strWeightXML;
        public string m_strBloodType_All;
        public string m_strBloodTypeXML;
        public string m_strDiagnose_All;
        public string m_strDiagnoseXML;
        public string m_strOperationName_All;
        public string m_strOperationNameXML;

        public string m_strSpecialCase_All;    //特殊病例
        public string m_strSpecialCaseXML;     //特殊病例XML

        public string m_strAnaMode_All;
        public string m_strAnaModeXML;
        public string m_strObserveSelect_All;
        public string m_strObserveSelectXML;
        public string m_strAnaInducement_All;
        public string m_strAnaInducementXML;

        public string m_strASALevel_All;       //ASA分级
        public string m_strASALevelXML;        //ASA分级      

        public string m_strASAEmergency_All;
        public string m_strASAEmergencyXML;
        public string m_strKeepDrug_All;
        public string m_strKeepDrugXML;
        public string m_strKeepLiquid_All;
        public string m_strKeepLiquidXML;
        public string m_strRemark_All;
        public string m_strRemarkXML;
        public string m_strUnReusedDrug_All;
        public string m_strUnReusedDrugXML;
        public string m_strInducementDrug_All;
        public string m_strInducementDrugXML;
        public string m_strRestoreDrug_All;
        public string m_strRestoreDrugXML;
        public string m_strWeight;
        public string m_strBloodType;
        public string m_strDiagnose;
        public string m_strOperationName;

        public string m_strSpecialCase;        //特殊病例
       
        public string m_strAnaMode;
        public string m_strObserveSelect;
        public string m_strAnaInducement;

        public string m_strASALevel;           //ASA分级

        /// <summary>
        /// The emergency flag is the only plain value held as a Boolean; its _All and XML forms
        /// above are strings.
        /// </summary>
        public Boolean m_bolASAEmergency;
        public string m_strKeepDrug;
        public string m_strKeepLiquid;
        public string m_strRemark;
        public string m_strUnReusedDrug;
        public string m_strInducementDrug;
        public string m_strRestoreDrug;
        public string m_strAnaOperationRoomID;
        public string m_strAnaOperationRoomName;
        public string m_strEquipmentModelNames;
        /// <summary>
        /// m_strEquipmentModelNames is a separate string beside this array, and nothing here
        /// rebuilds it when the array changes.
        /// </summary>
        public clsEquipmentParameter[] m_objEquipmentArr;

        /// <summary>
        /// The four fields from here through otherway exist only on this plan class. They have no
        /// _All or XML counterparts.
        /// </summary>
        public string puncture_vchr;//穿刺入路
        public string brachial_chr;//重建入路

        public string special_chr;//颅内压
        public string otherway;

    }
}
