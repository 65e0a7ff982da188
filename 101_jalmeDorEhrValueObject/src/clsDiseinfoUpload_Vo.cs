/*
 * Carries one patient diagnosis report for upload: the submitting app, organisation, department
 * and doctor, then the patient's identity and contact data, the visit, a list of clsBizContentItem
 * symptom entries, free-text findings, vital signs, and lab and imaging details. Each scalar value
 * is a string property over a private backing field, and its getter and setter pass the value
 * through unchanged. No trimming, validation or format conversion happens here, so dates must
 * already be in the documented text pattern when set. The bizContent list is an auto-property that
 * stays null until a caller assigns it, so the list must be created before items are added.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ehr.ValueObject
{
    [Serializable]
    public class clsDiseinfoUpload_Vo
    {
        /// <summary>
        /// Every backing field in this class starts as null. Its property returns exactly what was
        /// last set, including null or empty text.
        /// </summary>
        private string _appId;
        /// <summary>应用id
        /// 
        /// </summary>
        public string appId
        {
            get { return _appId; }
            set { _appId = value; }
        }

        /// <summary>
        /// The value is stored as given; this class neither encrypts nor decrypts it, so the
        /// account text must already be in its transmitted form.
        /// </summary>
        private string _userAccount;
        /// <summary>用户账号
        /// 密文传输
        /// </summary>
        public string userAccount
        {
            get { return _userAccount; }
            set { _userAccount = value; }
        }

        private string _orgName;
        /// <summary>机构名
        /// </summary>
        public string orgName
        {
            get { return _orgName; }
            set { _orgName = value; }
        }

        /// <summary>
        /// Organisation and department each have a name and a code held separately, and nothing
        /// here checks that a code matches its name.
        /// </summary>
        private string _orgCode;
        /// <summary>机构代码
        /// </summary>
        public string orgCode
        {
            get { return _orgCode; }
            set { _orgCode = value; }
        }

        private string _depName;
        /// <summary>科室名称
        /// </summary>
        public string depName
        {
            get { return _depName; }
            set { _depName = value; }
        }

        private string _depCode;
        /// <summary>科室代码
        /// </summary>
        public string depCode
        {
            get { return _depCode; }
            set { _depCode = value; }
        }

        private string _dutyDoctorName;
        /// <summary>医生
        /// </summary>
        public string dutyDoctorName
        {
            get { return _dutyDoctorName; }
            set { _dutyDoctorName = value; }
        }

        /// <summary>
        /// The doctor ID and doctor name are likewise independent strings.
        /// </summary>
        private string _dutyDoctorId;
        /// <summary>医生id
        /// </summary>
        public string dutyDoctorId
        {
            get { return _dutyDoctorId; }
            set { _dutyDoctorId = value; }
        }

        private string _name;
        /// <summary>姓名
        /// 患者姓名</summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Stored as plain text with no length or checksum test. It is not derived from birthday or
        /// sex, which are set separately.
        /// </summary>
        private string _cardId;
        /// <summary>身份证号
        /// </summary>
        public string cardId
        {
            get { return _cardId; }
            set { _cardId = value; }
        }

        private string _sex;
        /// <summary>性别
        /// </summary>
        public string sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        /// <summary>
        /// The setter does not check the documented pattern, so a date in any other shape is kept
        /// and sent as is.
        /// </summary>
        private string _birthday;
        /// <summary>出生日期
        /// yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }

        /// <summary>
        /// Age and its unit are separate strings, so a caller that sets age without ageUnit leaves
        /// the unit null.
        /// </summary>
        private string _age;
        /// <summary>年龄
        /// </summary>
        public string age
        {
            get { return _age; }
            set { _age = value; }
        }

        private string _ageUnit;
        /// <summary>年龄单位
        /// </summary>
        public string ageUnit
        {
            get { return _ageUnit; }
            set { _ageUnit = value; }
        }

        private string _tel;
        /// <summary>联系电话
        /// </summary>
        public string tel
        {
            get { return _tel; }
            set { _tel = value; }
        }

        private string _address;
        /// <summary>联系地址
        /// 家庭地址
        /// </summary>
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }

        private string _emrId;
        /// <summary>就诊号
        /// </summary>
        public string emrId
        {
            get { return _emrId; }
            set { _emrId = value; }
        }

        /// <summary>
        /// Held as text rather than as a number or enum, so any value other than the two documented
        /// codes is accepted unchanged.
        /// </summary>
        private string _patFromType;
        /// <summary>入院门诊类别
        /// 1入院 0门诊
        /// </summary>
        public string patFromType
        {
            get { return _patFromType; }
            set { _patFromType = value; }
        }

        private string _emrTime;
        /// <summary>就诊时间
        /// yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string emrTime
        {
            get { return _emrTime; }
            set { _emrTime = value; }
        }

        /// <summary>
        /// The record number is separate from emrId above, and the two are set independently.
        /// </summary>
        private string _patNum;
        /// <summary>病案号
        /// </summary>
        public string patNum
        {
            get { return _patNum; }
            set { _patNum = value; }
        }

        /// <summary>诊断明细记录
        /// JSON格式
        /// </summary>
        public List<clsBizContentItem> bizContent { get; set; }

        /// <summary>
        /// Kept apart from chiefComplaint below even though both carry complaint text; neither
        /// property fills the other.
        /// </summary>
        private string _emrContent;
        /// <summary>主诉
        /// 患者病情描述
        /// </summary>
        public string emrContent
        {
            get { return _emrContent; }
            set { _emrContent = value; }
        }

        private string _emrFile;
        /// <summary>病历文件
        /// </summary>
        public string emrFile
        {
            get { return _emrFile; }
            set { _emrFile = value; }
        }

        private string _optDiagnosisName;
        /// <summary>入院或门诊主要诊断
        /// </summary>
        public string optDiagnosisName
        {
            get { return _optDiagnosisName; }
            set { _optDiagnosisName = value; }
        }

        private string _chiefComplaint;
        /// <summary>主诉
        /// </summary>
        public string chiefComplaint
        {
            get { return _chiefComplaint; }
            set { _chiefComplaint = value; }
        }

        private string _symptomDes;
        /// <summary>症状描述
        /// </summary>
        public string symptomDes
        {
            get { return _symptomDes; }
            set { _symptomDes = value; }
        }

        /// <summary>
        /// Free-text summary. The structured labSpecName, labTestName and labTestRes fields further
        /// down are set on their own and are not parsed from it.
        /// </summary>
        private string _labTest;
        /// <summary>实验室检验
        /// 自由文本
        /// </summary>
        public string labTest
        {
            get { return _labTest; }
            set { _labTest = value; }
        }

        /// <summary>
        /// Same split as the lab fields: this free text is independent of imaTestName and
        /// imaTestRes.
        /// </summary>
        private string _imaTest;
        /// <summary>影像检查
        /// 自由文本
        /// </summary>
        public string imaTest
        {
            get { return _imaTest; }
            set { _imaTest = value; }
        }

        /// <summary>
        /// Numeric measures are strings too, so the unit and number format are whatever the caller
        /// writes. No conversion to or from kilograms happens here.
        /// </summary>
        private string _weight;
        /// <summary>体重
        /// KG
        /// </summary>
        public string weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        private string _temperature;
        /// <summary>温度
        /// </summary>
        public string temperature
        {
            get { return _temperature; }
            set { _temperature = value; }
        }

        /// <summary>
        /// Systolic and diastolic values are stored apart, with no check that one exceeds the
        /// other.
        /// </summary>
        private string _systPressure;
        /// <summary>收缩压
        /// </summary>
        public string systPressure
        {
            get { return _systPressure; }
            set { _systPressure = value; }
        }

        private string _diastPressure;
        /// <summary>舒张压
        /// </summary>
        public string diastPressure
        {
            get { return _diastPressure; }
            set { _diastPressure = value; }
        }

        /// <summary>
        /// Heart rate and the pulse rate below are distinct properties, and neither is copied into
        /// the other.
        /// </summary>
        private string _heartRate;
        /// <summary>心率
        /// </summary>
        public string heartRate
        {
            get { return _heartRate; }
            set { _heartRate = value; }
        }

        private string _resRate;
        /// <summary>呼吸
        /// </summary>
        public string resRate
        {
            get { return _resRate; }
            set { _resRate = value; }
        }

        private string _pulseRate;
        /// <summary>脉搏
        /// </summary>
        public string pulseRate
        {
            get { return _pulseRate; }
            set { _pulseRate = value; }
        }

        /// <summary>
        /// These three sample timestamps are independent strings, so the class does not enforce
        /// collection before testing before entry.
        /// </summary>
        private string _samCollectionDate;
        /// <summary>标本采集时间
        /// yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string samCollectionDate
        {
            get { return _samCollectionDate; }
            set { _samCollectionDate = value; }
        }

        private string _samTestDate;
        /// <summary>标本检测时间
        /// yyyy-MM-dd HH:mm:ss</summary>
        public string samTestDate
        {
            get { return _samTestDate; }
            set { _samTestDate = value; }
        }

        private string _samReportDate;
        /// <summary>标本录入时间
        /// yyyy-MM-dd HH:mm:ss</summary>
        public string samReportDate
        {
            get { return _samReportDate; }
            set { _samReportDate = value; }
        }

        private string _labSpecName;
        /// <summary>实验室标本名称
        /// </summary>
        public string labSpecName
        {
            get { return _labSpecName; }
            set { _labSpecName = value; }
        }

        /// <summary>
        /// Status is free text; the class defines no allowed values for it.
        /// </summary>
        private string _specStatus;
        /// <summary>实验室标本状态
        /// </summary>
        public string specStatus
        {
            get { return _specStatus; }
            set { _specStatus = value; }
        }

        private string _labTestName;
        /// <summary>实验室检查项目
        /// </summary>
        public string labTestName
        {
            get { return _labTestName; }
            set { _labTestName = value; }
        }

        private string _labTestRes;
        /// <summary>实验室检测结果
        /// </summary>
        public string labTestRes
        {
            get { return _labTestRes; }
            set { _labTestRes = value; }
        }

        private string _imaTestName;
        /// <summary>检查项目名称
        /// </summary>
        public string imaTestName
        {
            get { return _imaTestName; }
            set { _imaTestName = value; }
        }

        private string _imaTestRes;
        /// <summary>影像检查结果
        /// </summary>
        public string imaTestRes
        {
            get { return _imaTestRes; }
            set { _imaTestRes = value; }
        }
    }

    /// <summary>
    /// One symptom entry of the bizContent list, giving the symptom, the body part and a time. Its
    /// three auto-properties start as null and hold text as given.
    /// </summary>
    [Serializable]
    public class clsBizContentItem
    {
        public string symName { get; set; }
        public string part { get; set; }
        public string symTime { get; set; }
    }
}
