using System;
namespace jalmeDor.Emr.ValueObject
{
	//
	// 摘要:
	//     产科5、产科后病区数据对象
	[Serializable]
	public class clsPostpartumArea_VO: clsTrackRecordContent
	{
		//
		// 摘要:
		//   输液入量
		public string m_strINTAKE= string.Empty;

		//
		// 摘要:
		//   输液出量
		public string m_strOUTPUT= string.Empty;

		//
		// 摘要:
		//   输液入量解析
		public string m_strINTAKE_RIGHT= string.Empty;

		//
		// 摘要:
		//   输液出量解析
		public string m_strOUTPUT_RIGHT= string.Empty;

		//
		// 摘要:
		//   意识
		public string m_strCONSCIOUS_VCHR;

		//
		// 摘要:
		//   意识
		public string m_strCONSCIOUS_XML;

		//
		// 摘要:
		//   意识解析
		public string m_strCONSCIOUS_RIGHT;

		//
		// 摘要:
		//   瞳孔直径（左）
		public string m_strPUPILDIAMETER1_VCHR;

		//
		// 摘要:
		//   瞳孔直径（左）
		public string m_strPUPILDIAMETER1_XML;

		//
		// 摘要:
		//   瞳孔直径（左）解析
		public string m_strPUPILDIAMETER1_RIGHT;

		//
		// 摘要:
		//   瞳孔直径（右）
		public string m_strPUPILDIAMETER2_VCHR;

		//
		// 摘要:
		//   瞳孔直径（右）
		public string m_strPUPILDIAMETER2_XML;

		//
		// 摘要:
		//   瞳孔直径（右）解析
		public string m_strPUPILDIAMETER2_RIGHT;

		//
		// 摘要:
		//   瞳孔对光反射（左）
		public string m_strPUPILLIGHT1_VCHR;

		//
		// 摘要:
		//   瞳孔对光反射（左）
		public string m_strPUPILLIGHT1_XML;

		//
		// 摘要:
		//   瞳孔对光反射（左）解析
		public string m_strPUPILLIGHT1_RIGHT;

		//
		// 摘要:
		//   瞳孔对光反射（右）
		public string m_strPUPILLIGHT2_VCHR;

		//
		// 摘要:
		//   瞳孔对光反射（右）
		public string m_strPUPILLIGHT2_XML;

		//
		// 摘要:
		//   瞳孔对光反射（右）解析
		public string m_strPUPILLIGHT2_RIGHT;

		//
		// 摘要:
		//   体温
		public string m_strTEMPERATURE_VCHR;

		//
		// 摘要:
		//   体温
		public string m_strTEMPERATURE_XML;

		//
		// 摘要:
		//   体温解析
		public string m_strTEMPERATURE_RIGHT;

		//
		// 摘要:
		//   脉搏
		public string m_strPULSE_VCHR;

		//
		// 摘要:
		//   脉搏
		public string m_strPULSE_XML;

		//
		// 摘要:
		//   脉搏解析
		public string m_strPULSE_RIGHT;

		//
		// 摘要:
		//   呼吸
		public string m_strBREATHING_VCHR;

		//
		// 摘要:
		//   呼吸
		public string m_strBREATHING_XML;

		//
		// 摘要:
		//   呼吸解析
		public string m_strBREATHING_RIGHT;

		//
		// 摘要:
		//   血压
		public string m_strBLOODPRESS_VCHR;

		//
		// 摘要:
		//   血压
		public string m_strBLOODPRESS_XML;

		//
		// 摘要:
		//   血压解析
		public string m_strBLOODPRESS_RIGHT;

		//
		// 摘要:
		//   血氧饱和度
		public string m_strBLOODOXYGEN_VCHR;

		//
		// 摘要:
		//   血氧饱和度
		public string m_strBLOODOXYGEN_XML;

		//
		// 摘要:
		//   血氧饱和度解析
		public string m_strBLOODOXYGEN_RIGHT;

		//
		// 摘要:
		//   测试血糖
		public string m_strGLUCOSE1_VCHR;

		//
		// 摘要:
		//   测试血糖
		public string m_strGLUCOSE1_XML;

		//
		// 摘要:
		//   测试血糖解析
		public string m_strGLUCOSE1_RIGHT;

		//
		// 摘要:
		//   放胰岛素
		public string m_strGLUCOSE2_VCHR;

		//
		// 摘要:
		//   放胰岛素
		public string m_strGLUCOSE2_XML;

		//
		// 摘要:
		//   放胰岛素解析
		public string m_strGLUCOSE2_RIGHT;

		//
		// 摘要:
		//   注射药物
		public string m_strGLUCOSE3_VCHR;

		//
		// 摘要:
		//   注射药物
		public string m_strGLUCOSE3_XML;

		//
		// 摘要:
		//   注射药物解析
		public string m_strGLUCOSE3_RIGHT;

		//
		// 摘要:
		//   注射时间
		public string m_strGLUCOSE4_VCHR;

		//
		// 摘要:
		//   注射时间
		public string m_strGLUCOSE4_XML;

		//
		// 摘要:
		//   注射时间解析
		public string m_strGLUCOSE4_RIGHT;

		//
		// 摘要:
		//   胰岛素
		public string m_strGLUCOSE5_VCHR;

		//
		// 摘要:
		//   胰岛素
		public string m_strGLUCOSE5_XML;

		//
		// 摘要:
		//   胰岛素解析
		public string m_strGLUCOSE5_RIGHT;

		//
		// 摘要:
		//   葡萄糖
		public string m_strGLUCOSE6_VCHR;

		//
		// 摘要:
		//   葡萄糖
		public string m_strGLUCOSE6_XML;

		//
		// 摘要:
		//   葡萄糖解析
		public string m_strGLUCOSE6_RIGHT;

		//
		// 摘要:
		//   自定义内容
		public string m_strCUSTOM_VCHR;

		//
		// 摘要:
		//   自定义内容
		public string m_strCUSTOM_XML;

		//
		// 摘要:
		//   自定义内容解析
		public string m_strCUSTOM_RIGHT;

		//
		// 摘要:
		//   自定义名称
		public string m_strCUSTOM_NAME;

		//
		// 摘要:
		//   特殊内容
		public string m_strSPECIAL_VCHR;

		//
		// 摘要:
		//   特殊内容
		public string m_strSPECIAL_XML;

		//
		// 摘要:
		//   特殊解析
		public string m_strSPECIAL_RIGHT;

		//
		// 摘要:
		//   健康教育
		public clsNurseRecordEductionInfo[] m_objEductionArr;

		//
		// 摘要:
		//   病情观察及处置情况
		public clsNurseRecordInpectInfo[] m_objInpectArr;
	}
}
