using System;
namespace jalmeDor.Emr.ValueObject
{
	//
	// 摘要:
	//     向打印管理发送的数据结构
	[Serializable]
	public class clsPrintInfo_OPInstrument
	{
		//
		// 摘要:
		//     住院流水号
		public string m_strInPatentID;
		//
		// 摘要:
		//     病人姓名
		public string m_strPatientName;
		//
		// 摘要:
		//     性别
		public string m_strSex;
		//
		// 摘要:
		//     年龄
		public string m_strAge;
		//
		// 摘要:
		//     病床名称
		public string m_strBedName;
		//
		// 摘要:
		//     科室名称
		public string m_strDeptName;
		//
		// 摘要:
		//     病区名称
		public string m_strAreaName;
		//
		// 摘要:
		//     入院日期
		public DateTime m_dtmInPatientDate;
		//
		// 摘要:
		//     病历开始日期
		public DateTime m_dtmOpenDate;
		//
		// 摘要:
		//     HIS入院日期
		public DateTime m_dtmHISInDate;
		//
		// 摘要:
		//     HIS住院流水号
		public string m_strHISInPatientID;
		//
		// 摘要:
		//     创建日期
		public DateTime m_dtmCreateDate;
		//
		// 摘要:
		//     唯一记录ID
		public string m_strRegisterID;
		//
		// 摘要:
		//     首次打印时间
		public DateTime m_dtmFirstPrintDate;
		//
		// 摘要:
		//     记录明细对象
		public clsEMR_OPInstrument m_objRecordContent;
		//
		// 摘要:
		//     是否首次打印
		public bool m_blnIsFirstPrint;
	}
}
