using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 医嘱字典VO
	/// </summary>
    [Serializable]
    public class clsBIHOrderDic
	{
        #region 公有字段
		/// <summary>
		/// 门诊药品药库代码 
		/// </summary>
		public string m_strMgrdcode = "";
		/// <summary>
		/// 医疗药品代码
		/// </summary>
		public string m_strOrderDicID = "";
		/// <summary>
		/// 医嘱名称
		/// </summary>
		public string m_strName = "";
		/// <summary>
		/// 医嘱通用名称
		/// </summary>
		public string m_strITEMCOMMNAME_VCHR = "";
		/// <summary>
		/// 医嘱描述
		/// </summary>
		public string m_strDesc = "";
		/// <summary>
		/// 医嘱快捷键
		/// </summary>
		public string m_strUserCode = "";
		/// <summary>
		/// 医嘱五笔码
		/// </summary>
		public string m_strWBCode = "";
		/// <summary>
		/// 医嘱拼音码
		/// </summary>
		public string m_strPYCode = "";
		/// <summary>
		/// 医嘱是否贵重
		/// </summary>
		public int m_intIsRich = 0;
		/// <summary>
		/// 医嘱执行科室
		/// </summary>
		public string m_strExecDept = "";
		/// <summary>
		/// 医嘱分类ID
		/// </summary>
		public string m_strOrderCateID = "";
		/// <summary>
		/// 医嘱计价ID
		/// </summary>
		public string m_strChargeItemID = "";
		/// <summary>
		/// 规格
		/// </summary>
		public string m_strSpec = "";
		/// <summary>
		/// 医嘱价格
		/// </summary>
		public decimal m_dmlPrice = 0;
		/// <summary>
		/// 基础剂量
		/// </summary>
		public decimal m_dmlOPCURRENTGROSS_NUM = 0;
		/// <summary>
		/// 基础计量单位
		/// </summary>
		public string m_strDosageUnit = "";
		/// <summary>
		/// 转换系数
		/// </summary>
		public decimal m_dmlDosageRate = 1;
		/// <summary>
		/// 规格单位
		/// </summary>
		public string m_strITEMUNIT_CHR = "";
		/// <summary>
		/// 使用单位
		/// </summary>
		public string m_strUseUnit = "";
		/// <summary>
		/// 规格单位
		/// <summary>
		public string m_strITEMOPUNIT_CHR = "";
        /// <summary>
        /// 计价类型(普通药/中药/西药)
        /// </summary>
        public int m_intMEDICNETYPE_INT = 0;
		/// <summary>
		/// 医嘱开立类别
		/// </summary>
		public int m_intITEMSRCTYPE_INT = 0;	
		/// <summary>
		/// 基础剂量(成人）
		/// </summary>
		public decimal m_decADULTDOSAGE_DEC = 0;
		/// <summary>
		/// 基础剂量（婴儿）
		/// </summary>
		public decimal m_decCHILDDOSAGE_DEC = 0;
		/// <summary>
		/// 是否每剂必须开入一次
		/// </summary>
		public int m_intIPNOQTYFLAG_INT = 0;
		/// <summary>
		/// 是否允许记账
		/// </summary>
		public int m_intIPCHARGEFLG_INT = 0;
        /// <summary>
        /// 门诊是否自动记费
        /// </summary>
        public int m_intOPChargeFlag = 0;
        /// <summary>
        /// 删除状态:0有效1删除
        /// </summary>
        public int m_intDELETED = 0;
        /// <summary>
        /// This starts at 0 like the other int flags in this class.
        /// </summary>
        public int m_intHYPE_INT = 0;
        /// <summary>
        /// 包装量
        /// </summary>
        public decimal m_dmlPACKQTY_DEC = 0;
		/// <summary>
		/// 药品状态：0-常售1-停售2-试验
		/// </summary>
		public int m_intSTATUS_INT = 1;
		/// <summary>
		/// 药品用法代码
		/// </summary>
		public string m_strMEDICINEID_CHR ="";
		/// <summary>
		/// 执行科室ID
		/// </summary>
		public string m_strDEPTID_CHR ="";
		/// <summary>
		/// 执行科室名字
		/// </summary>
		public string m_strDEPTNAME_VCHR ="";
		/// <summary>
		/// 药品用法ID
		/// </summary>
		public string m_strUsageID_chr ="";
		/// <summary>
		/// 药品用法名称
		/// </summary>
		public string m_strUsageName ="";
		/// <summary>
		/// 码ID号
		/// </summary>
		public string m_strSAMPLEID_VCHR = "";
		/// <summary>
		/// 条码名称
		/// </summary>
		public string m_strSAMPLE_NAME = ""; 
		/// <summary>
		///部位ID号
		/// </summary>
		public string m_strPARTID_VCHR = "";
		/// <summary>
		/// 部位名称
		/// </summary>
		public string m_strPART_NAME = ""; 
		/// <summary>
		/// 频率ID
		/// </summary>
		public string m_strFREQID_CHR = "";
		/// <summary>
		/// 频率名称
		/// </summary>
		public string m_strFreqname_chr = "";
		/// <summary>
		/// 分组类型名称
		/// </summary>
		public string m_strZalranexTypeName = "";
		/// <summary>
		/// 分组类型ID
		/// </summary>
		public string m_strZalranexTypeID = "";
		/// <summary>
		/// 计价方式
		/// </summary>
		public decimal m_decPercentage = 100;		
		/// <summary>
		/// 药品备注
		/// </summary>
		public string m_strMedcineREMARK = "";
		/// <summary>
		/// 药品/非药品（门诊医统计数据比例因子）
		/// </summary>
		public string m_strCheckType = "";
		/// <summary>
		/// 药品/非药品（门诊医统计数据比例因子）
		/// </summary>
		public int m_intCheckTypeID = -1;
		/// <summary>
		/// 检验申请单位
		/// </summary>
		public string m_strLISAPPLYUNITID_CHR = "";
		/// <summary>
		/// 药剂类型
		/// </summary>
		public string m_strMEDICINEPREPTYPENAME_VCHR = "";
		/// <summary>
		/// 药剂类型
		/// </summary>
		public int m_intMEDICINEPREPTYPE_FLAGE = -1;
        /// <summary>
        /// 药品医保类型ID
        /// </summary>
        public string m_strYBTypeID = "";
        /// <summary>
        /// 药品规格
        /// </summary>
        public string m_StrPackage
        {
            // The text is built on every read and never stored. For example, rate 250, dosage unit
            // "mg" and use unit "tablet" give "250mg/tablet". With the initial values (rate 1,
            // empty units) it gives "1/".
            get
            {
                // decimal.ToString keeps the scale and uses the current culture, so 0.50 prints as
                // "0.50". Any unit field set to null makes Trim throw a NullReferenceException.
                return m_dmlDosageRate.ToString().Trim() + m_strDosageUnit.Trim() + "/" + m_strUseUnit.Trim();
            }
        }
        /// <summary>
        /// 药品
        /// </summary>
        public string m_strAliasName = string.Empty;
        /// <summary>
        /// 药剂类型 中药-2 西药-3  编码
        /// </summary>
        public string m_strMedicinePrepTypeID = string.Empty; 

        /// <summary>
        /// 药品医保类型备注
        /// </summary>
        public string m_strRemark = "";
        /// <summary>
        /// 是否麻醉药品
        /// </summary>
        public bool m_blnIsAnaesthesia = false;
        /// <summary>
        /// 医疗项目是否打包
        /// 1-打包
        /// 0-不打包 
        /// </summary>
        public int m_intPieceFlag = 0;
        /// <summary>
        /// These three have the same names as fields on clsBIHOrder, and neither class copies
        /// values to the other.
        /// </summary>
        public string m_strYiBaoLimit = "";
        public string m_strNewRuralflag = "";
        public string m_strSouthrailFlag = "";
        /// <summary>
        /// clsBIHChargeItem has a field with the same name, and nothing here links the two.
        /// </summary>
        public string m_strProductor = string.Empty;
        public string limitdrug=string.Empty; //限制用药
        public string msstate = "";//药品状态
                
        #endregion

    }
}
