/*
 * Carries one hemodialysis record row and a transport wrapper for it, as public serializable
 * fields with no behaviour of their own. Most observed items come as trios: a _VCHR value, an _XML
 * form and a _RIGHT text. These trio fields have no initializers, so they start as null, while the
 * intake and output totals and their right texts start as empty strings.
 * clsHematologyDept_DataInfo groups the rows into m_objRecordArr and m_objDetailArr, which are
 * null until assigned.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 血液透析记录单
    /// </summary>
    [Serializable]
    public class clsHematologyDept_VO : clsTrackRecordContent
    {
        #region 头部项目

        #region 意识
        /// <summary>
        /// With no initializer this and every other trio field is null on a new instance, so string
        /// handling must check for null, not only for empty.
        /// </summary>
        public string m_strCONSCIOUS_VCHR; 
		public string m_strCONSCIOUS_XML;
		public string m_strCONSCIOUS_RIGHT; 
        #endregion
 
        #region 瞳孔
                /// <summary>
                /// 左1
                /// </summary>
        public string m_strPUPILDIAMETER1_VCHR; 
		/// <summary>
		/// The XML form of each item is a separate field, so a value and its XML can be set
		/// independently.
		/// </summary>
		public string m_strPUPILDIAMETER1_XML;
        public string m_strPUPILDIAMETER1_RIGHT;
                /// <summary>
                /// 右1
                /// </summary>
        public string m_strPUPILDIAMETER2_VCHR;
        /// <summary>
        /// Suffix 1 is left and 2 is right, per the 左 and 右 labels; the light reflex group below
        /// uses the same numbering.
        /// </summary>
        public string m_strPUPILDIAMETER2_XML; 
		public string m_strPUPILDIAMETER2_RIGHT; 
        #endregion

        #region 对光反射
                /// <summary>
                /// 左2
                /// </summary>
        public string m_strPUPILLIGHT1_VCHR;
        public string m_strPUPILLIGHT1_XML; 
		public string m_strPUPILLIGHT1_RIGHT; 
                /// <summary>
                /// 右2 
                /// </summary>
        public string m_strPUPILLIGHT2_VCHR;
        public string m_strPUPILLIGHT2_XML; 
		public string m_strPUPILLIGHT2_RIGHT; 
        #endregion

        #region 体温
        public string m_strTEMPERATURE_VCHR; 
		public string m_strTEMPERATURE_XML;
		public string m_strTEMPERATURE_RIGHT; 
        #endregion

        #region 脉搏
        public string m_strPULSE_VCHR; 
		public string m_strPULSE_XML;
		public string m_strPULSE_RIGHT; 
        #endregion
        
        #region 呼吸
        public string m_strBREATHING_VCHR; 
		public string m_strBREATHING_XML;
		public string m_strBREATHING_RIGHT; 
        #endregion
        
        #region 血压
        public string m_strBLOODPRESS_VCHR; 
		public string m_strBLOODPRESS_XML;
		public string m_strBLOODPRESS_RIGHT; 
        #endregion
        
        #region 指氧
        public string m_strBLOODOXYGEN_VCHR; 
		public string m_strBLOODOXYGEN_XML;
		public string m_strBLOODOXYGEN_RIGHT;
        #endregion
        
        #region 血糖
        /// <summary>
        /// Nine numbered glucose slots, GLUCOSE1 to GLUCOSE9, each a full value, XML and right-text
        /// trio.
        /// </summary>
        public string m_strGLUCOSE1_VCHR; 
		public string m_strGLUCOSE1_XML;
        public string m_strGLUCOSE1_RIGHT;
        public string m_strGLUCOSE2_VCHR; 
		public string m_strGLUCOSE2_XML;
        public string m_strGLUCOSE2_RIGHT;
        public string m_strGLUCOSE3_VCHR; 
		public string m_strGLUCOSE3_XML;
        public string m_strGLUCOSE3_RIGHT;
        public string m_strGLUCOSE4_VCHR; 
		public string m_strGLUCOSE4_XML;
        public string m_strGLUCOSE4_RIGHT;
        public string m_strGLUCOSE5_VCHR; 
		public string m_strGLUCOSE5_XML;
        public string m_strGLUCOSE5_RIGHT;
        public string m_strGLUCOSE6_VCHR; 
		public string m_strGLUCOSE6_XML;
        public string m_strGLUCOSE6_RIGHT;
        /// <summary>
        /// clsSingleRoomRecord_VO stops at GLUCOSE3, so code shared between the two classes cannot
        /// rely on slots 4 to 9 existing there.
        /// </summary>
        public string m_strGLUCOSE7_VCHR; 
		public string m_strGLUCOSE7_XML;
        public string m_strGLUCOSE7_RIGHT;
        public string m_strGLUCOSE8_VCHR; 
		public string m_strGLUCOSE8_XML;
        public string m_strGLUCOSE8_RIGHT;
        public string m_strGLUCOSE9_VCHR; 
		public string m_strGLUCOSE9_XML;
        public string m_strGLUCOSE9_RIGHT;
        #endregion
        
        #region 自订项目
        /// <summary>
        /// The single custom item carries its own label in m_strCUSTOM_NAME, alongside the usual
        /// trio.
        /// </summary>
        public string m_strCUSTOM_VCHR; 
		public string m_strCUSTOM_XML;
        public string m_strCUSTOM_RIGHT;
        public string m_strCUSTOM_NAME; 
        #endregion
        
        #region 特殊护理记录
        public string m_strSPECIAL_VCHR; 
		public string m_strSPECIAL_XML;
		public string m_strSPECIAL_RIGHT; 
        #endregion
 
        #region 教育卡片
        /// <summary>
        /// Nested per-record array, null until assigned; runtime serialization walks into its
        /// elements, so the element type must be serializable as well.
        /// </summary>
        public clsNurseRecordEductionInfo[] m_objEductionArr;  
        #endregion

        #region 安全检查单
        /// <summary>
        /// Safety checklist array, with the same null default and serialization need as the
        /// education cards.
        /// </summary>
        public clsNurseRecordInpectInfo[] m_objInpectArr; 
        #endregion
        
        #region 总入量
                /// <summary>
                /// 总量
                /// </summary>
        public string m_strINTAKE = String.Empty; 
        #endregion

        #region 总排出量
                /// <summary>
                /// 总量
                /// </summary>
        public string m_strOUTPUT = String.Empty; 
        #endregion

        #region 右键修改标题栏
        // 入量项目
        public string m_strINTAKE_RIGHT = String.Empty;
        // 出量项目
        public string m_strOUTPUT_RIGHT = String.Empty;

        #endregion
        #endregion
    }

    /// <summary>
    /// 血液透析记录单
    /// </summary>
    [Serializable]
    public class clsHematologyDept_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 记录信息
        /// </summary>
        public clsHematologyDept_VO[] m_objRecordArr;



        /// <summary>
        /// 细节信息
        /// </summary>
        public clsHematologyDept_VO[] m_objDetailArr;


    }
}
