using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 数据表痕迹保留表
    /// </summary>
	[Serializable]
    public class clsRecordMark_VO
	{
        /// <summary>
        ///表名称
        /// </summary>
		public string m_strTABLENAME_VCHR;
        /// <summary>
        ///记录ID
        /// </summary>
		public string m_strTABLESEQID_CHR;
		/// <summary>
        ///操作人编号
        /// </summary>
		public string m_strOPERATORID_CHR;
        /// <summary>
        ///操作人姓名
        /// </summary>
		public string m_strOPERATORNAME_CHR;
        /// <summary>
        ///操作时间
        /// </summary>
		public string m_strOPERATE_DAT;
        /// <summary>
        ///操作类型1:update,2:delete
        /// </summary>
		public int m_intTYPE_INT;
      /// <summary>
      ///痕迹类型:挂号2，药品3，诊疗4，计价5，床位8，住院9
      /// </summary>
		public int m_intSEQ_INT;
      /// <summary>
     ///备注
      /// </summary>
		public string m_strRECORDDETAIL_VCHR;
       /// <summary>
      ///插入语句，字段值捕获类
      /// </summary>
		public clsRecordMarkFied_VO[] m_objMarkFied;
		/// <summary>
     ///修改语句，where中字段捕获类
      /// </summary>
        public clsRecordMarkWhere_VO[] m_objMarkWhere;

        /// <summary>
        /// 医院ID HJALRIRIA_ID_CHR
        /// </summary>
        public string m_strHjalririaId_CHR = string.Empty;

        /// <summary>
        /// 浏览器唯一标识地址 DEVICE_ID_VCHR
        /// </summary>
        public string m_strMac = string.Empty;
	}
}
