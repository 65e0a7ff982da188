/*
 * Serializable operation-patient record that holds one patient's scheduling, ward, team and status
 * data as public fields, with no behavior. Team members appear both as clsAnaDoctorOnDuty arrays
 * and as plain name strings, and these are separate fields that nothing here keeps in sync.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
	/// <summary>
	/// 手术病人表。
	/// </summary>
	[Serializable]
	public class clsAnaOperationPatient
	{
		public string m_strPatientid;         // 病人ID
		public string m_strInPatientID;       // 住院号
		public string m_strInPatientName;     // 病人姓名
		/// <summary>
		/// Unset DateTime fields hold DateTime.MinValue, not null, so readers need to treat that
		/// value as no date.
		/// </summary>
		public DateTime m_dtmInPatientDate;       // 入院时间
		public DateTime m_dtmOpenDate;            // 预约时间
		public DateTime m_dtmModifyDate;          // 修改时间
		public string m_strInPatientArea;     // 病人病区
		public string m_strSex;               // 性别
		/// <summary>
		/// Age is an int and weight a float; both default to 0 when unset, which looks the same as
		/// a real zero.
		/// </summary>
		public int    m_intAge;                   // 年龄
		public float  m_fltWeight;                // 体重
		public string m_strDeptName;          // 科室名称
		public string m_strOperationRoomID;   // 手术间ID
        public string m_strOperationRoomName; // 手术间名称
        public int    m_intPriority;              // 手术级别
        public string m_strDiagnose;          // 术前诊断
        public string m_strOperationName;     // 手术名称
        public string m_strAnaMode;           // 麻醉方式
        /// <summary>
        /// Stays null until assigned, so code that walks m_objDoctorArr or m_objNurseArr has to
        /// check for null first.
        /// </summary>
        public clsAnaDoctorOnDuty[] m_objDoctorArr;
        public string m_strDoctorNameList;    // 主刀者级，助手名单
        public clsAnaDoctorOnDuty[] m_objNurseArr;
        public int    m_intEmergency;         // 紧急程度
        public string m_strWashHandNurseNameList;// 洗手护士
        public string m_strItinerantNurseNameList; // 巡回护士

        public string m_strASSISTANT1;		  // 助手1
        public string m_strASSISTANT2;		  // 助手2
        public string m_strASSISTANT3;		  // 助手3
        public string m_strASSISTANT4;		  // 助手4
        public string m_strFIRST_OPERATION_NURSE;		// 第一手术护士
        public string m_strSECOND_OPERATION_NURSE;          // 第二手术护士
        public string m_strFIRST_SUPPLY_NURSE;		// 第一供应护士
        public string m_strSECOND_SUPPLY_NURSE;         // 第二供应护士

        public string m_strACK_INDICATOR;                    // 是否确定
        public string m_strOPERATING_NO;		// 手术室费用明细
        public string m_strOPERATION_SCALE;	// 手术规模
        public string m_strISOLATION_INDICATOR;	// 传染病人
        public string m_strBLOOD_TRAN_DOCTOR;   // 输血医生

        public string m_strSEQUENCE;			// 序号
        public string m_strCHIEFOPERATOR;	// 主刀者
        /// <summary>
        /// Kept as a string, unlike the DateTime fields above, so its format depends on whoever
        /// fills it.
        /// </summary>
        public string m_strOPERATIONDATE;		// 手术日期(日期)

        public string m_strBedName;            //床号

        public string OPERATING_NO_name;		//手术室费用明细

        public string m_strDept_code;               //病人科室代码                
        public string m_strArea_code;               //病人病区代码

        public int m_intIfConfirm;
        public string m_strVisit_id;
        public string m_strSchedule_id;     //预约的主键
        public string m_strCreatorName;     // 预约创建者姓名
        public string m_strCreatorID;	    //预约创建者ID
        public string m_strRemark;		//备注

        public int m_intIsContinuedOperation;   // 是否接台手术
        public string m_strVistor;              //访客
        /// <summary>
        /// Separate from m_strItinerantNurseNameList, which carries the same label; writing one
        /// leaves the other unchanged.
        /// </summary>
        public string m_strCirculatingNurse;    //巡回护士
    }
}
