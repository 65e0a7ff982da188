using System;
using System.Collections.Generic;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 医嘱项目
    /// </summary>
    [Serializable]
    public class clsT_bse_bih_orderdic_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// ID
        /// </summary>
        public string m_strORDERDICID_CHR = "";

        /// <summary>
        /// 名称
        /// </summary>
        public string m_strNAME_CHR = "";

        /// <summary>
        /// 描述
        /// </summary>
        public string m_strDES_VCHR = "";

        /// <summary>
        /// 输入用助记码	
        /// </summary>
        public string m_strUSERCODE_CHR = "";

        /// <summary>
        /// 五笔码	
        /// </summary>
        public string m_strWBCODE_CHR = "";

        /// <summary>
        /// 拼音码	
        /// </summary>
        public string m_strPYCODE_CHR = "";

        /// <summary>
        /// 数据状态	
        /// </summary>
        public int m_STATUS_INT = 1;

       /// <summary>
        /// 执行科室,保存科室ID
        /// </summary>
        public string m_strEXECDEPT_CHR = "";

        /// <summary>
        /// 主表：医嘱分类
        /// </summary>
        public string m_strORDERCATEID_CHR = "";

        /// <summary>
        /// 是否能指定计费项(1;可以)
        /// </summary>
        public int m_intNEWCHARGETYPE_INT;

        /// <summary>
        /// 是否专用
        /// </summary>
        public int m_intIsDedicated;

        /// <summary>
        /// 主表：医嘱对象来源表中的关联字段
        /// </summary>
        public string m_strITEMID_CHR = "";

        /// <summary>
        /// 非药医嘱剂型	
        /// </summary>
        public string m_strNULLITEMDOSAGEUNIT_CHR = "";

        /// <summary>
        /// 非药医嘱用法 用于非药开医嘱显示
        /// </summary>
        public string m_strNULLITEMUSEUNIT_CHR = "";

        /// <summary>
        /// 非药医嘱剂型 对应T_SYS_CFG_DOSAGEUNIT.DOSAGEUNITID_VCHR
        /// </summary>
        public string m_strNULLITEMDOSETYPEID_CHR = "";

        /// <summary>
        /// ListView显示的执行科室 根据ID获得Name
        /// </summary>
        public string m_strExecdept = "";

        /// <summary>
        /// ListView显示的医嘱类别 根据ID获得Name
        /// </summary>
        public string m_strOrderCate = "";

        /// <summary>
        /// ListView显示的医嘱对象 根据ID获得Name
        /// </summary>
        public string m_strItem = "";

        /// <summary>
        /// ListView显示的剂型 根据ID获得Name
        /// </summary>
        public string m_strNullItemDosetypeName = "";

        /// <summary>
        /// 临时属性 执行科室 作选择用
        /// </summary>
        public List<clsT_bse_bih_orderdic_execdept_VO> m_lstOrderdicExecDeptVO = new List<clsT_bse_bih_orderdic_execdept_VO>();

        /// <summary>
        /// 送检科室
        /// </summary>
        public string m_strLISAPPLYUNITID_CHR = "";

        /// <summary>
        /// Name for m_strLISAPPLYUNITID_CHR, kept as a separate field. Setting the ID does not
        /// update it, so the caller must set both.
        /// </summary>
        public string m_strLISAPPLYUNITNAME = "";


        /// <summary>
        /// 样本编码
        /// </summary>
        public string m_strSAMPLEID_VCHR = "";
        /// <summary>
        /// Name paired with m_strSAMPLEID_VCHR. It does not follow changes to the ID, so set it
        /// alongside.
        /// </summary>
        public string m_strSAMPLE_NAME = "";


        /// <summary>
        /// 验单编码
        /// </summary>
        public string m_strAPPLYTYPEID_CHR = "";
        /// <summary>
        /// Text paired with m_strAPPLYTYPEID_CHR. It is set on its own, not derived from the ID.
        /// </summary>
        public string m_strAPPLYTYPETEXT_CHR = "";


        /// <summary>
        /// 标本部位编码
        /// </summary>
        public string m_strPARTID = "";
        /// <summary>
        /// Name paired with m_strPARTID. It is set on its own and may get out of step with the ID
        /// if only one is changed.
        /// </summary>
        public string m_strPARTNAME = "";


        /// <summary>
        /// 英文名
        /// </summary>
        public string m_strENGNAME_VCHR = "";

        /// <summary>
        /// 通用名
        /// </summary>
        public string m_strCOMMNAME_VCHR = "";

        /// <summary>
        /// 用药频次标准化
        /// </summary>
        public string m_strNULLITEMFREQID_VCHR = "";

        /// <summary>
        /// 用法(如：随餐口服)
        /// </summary>
        public string m_strNULLITEMUSE_DEC = "";

        /// <summary>
        /// 药物的执行频次
        /// </summary>
        public string m_strFREQNAME_CHR = "";

        /// <summary>
        /// 手术科室权限(默认)
        /// </summary>
        public string m_strOPExecDeptID_chr = "";

        /// <summary>
        /// 手术科室权限(默认)
        /// </summary>
        public string m_strOPExecDeptName_vchr = "";

        /// <summary>
        /// 手术科室器械类型ID
        /// </summary>
        public string m_strOPDeviceCategoryID_chr = "";

        /// <summary>
        /// 手术科室器械类型名称
        /// </summary>
        public string m_strOPDeviceCategoryName_chr = "";
        /// <summary>
        /// 默认单价
        /// </summary>
        public string m_strPrice = "";

        /// <summary>
        /// 默认单位
        /// </summary>
        public string m_strItmeunit = "";

        /// <summary>
        /// 默认数量
        /// </summary>
        public string m_strQtyint = "";

		/// <summary>
		/// 专科类型
		/// </summary>
		public string m_strLISTYPEID = "";
    }
}
