/*
 * Holds one single-room ward nursing record row and a transport wrapper, as serializable public
 * fields only. Each observed item is a trio of _VCHR value, _XML form and _RIGHT text. These trios
 * have no initializers and so start as null, while the intake and output totals and their right
 * texts start empty. Besides the vital signs, it adds three glucose slots, two cervix slots and
 * four insulin slots. clsSingleRoomRecord_DataInfo carries the rows in two arrays, one for records
 * and one for details.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 单室病房护理记录
    /// </summary>
    [Serializable]
    public class clsSingleRoomRecord_VO : clsTrackRecordContent
    {
        #region 头部项目

        #region 意识
        /// <summary>
        /// Null on a new instance, like every trio field here, so string operations need a null
        /// check first.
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
		/// Suffix 1 is the left pupil and 2 the right, per the labels; the light reflex group
		/// repeats that split.
		/// </summary>
		public string m_strPUPILDIAMETER1_XML;
        public string m_strPUPILDIAMETER1_RIGHT;
                /// <summary>
                /// 右1
                /// </summary>
        public string m_strPUPILDIAMETER2_VCHR;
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
        /// <summary>
        /// Temperature, pulse, breathing, blood pressure and finger oxygen each keep one trio.
        /// </summary>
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
        /// Only three glucose slots here, against nine in clsHematologyDept_VO.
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
        #endregion
        
        #region 宫颈口
        /// <summary>
        /// Two numbered cervix trios, which the hemodialysis class does not have.
        /// </summary>
        public string m_strCERVIX1_VCHR; 
		public string m_strCERVIX1_XML;
        public string m_strCERVIX1_RIGHT;
        public string m_strCERVIX2_VCHR; 
		public string m_strCERVIX2_XML;
        public string m_strCERVIX2_RIGHT; 
        #endregion
 
        #region 胰岛素
        /// <summary>
        /// Four numbered insulin trios, INSULIN1 to INSULIN4, each with its own value, XML and
        /// right text.
        /// </summary>
        public string m_strINSULIN1_VCHR; 
		public string m_strINSULIN1_XML;
        public string m_strINSULIN1_RIGHT;
        public string m_strINSULIN2_VCHR; 
		public string m_strINSULIN2_XML;
        public string m_strINSULIN2_RIGHT;
        public string m_strINSULIN3_VCHR; 
		public string m_strINSULIN3_XML;
        public string m_strINSULIN3_RIGHT;
        public string m_strINSULIN4_VCHR; 
		public string m_strINSULIN4_XML;
        public string m_strINSULIN4_RIGHT;
        #endregion
        
        #region 专科护理记录
                /// <summary>
                /// 病人无明显不适
                /// </summary>
        public string m_strCUSTOM_VCHR; 
		/// <summary>
		/// The custom item keeps its label in m_strCUSTOM_NAME, which, like the trio, starts null.
		/// </summary>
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
        /// Nested array, null until assigned; runtime serialization needs its element type to be
        /// serializable too.
        /// </summary>
        public clsNurseRecordEductionInfo[] m_objEductionArr;  
        #endregion

        #region 安全检查单
        /// <summary>
        /// Safety checklist array with the same null default.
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
    /// Transport wrapper derived from clsTransDataInfo; both arrays start null, so check them
    /// before iterating.
    /// </summary>
    [Serializable]
    public class clsSingleRoomRecord_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 记录信息
        /// </summary>
        public clsSingleRoomRecord_VO[] m_objRecordArr;



        /// <summary>
        /// 细节信息
        /// </summary>
        public clsSingleRoomRecord_VO[] m_objDetailArr;


    }
}
