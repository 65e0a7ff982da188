/*
 * Carries one order execution record between layers. It holds upper-case column-style fields,
 * nested arrays of clsBihPatientCharge_VO and clsT_Bih_Opr_Putmeddetail_VO, a clsBIHPatientInfo
 * and extra working fields. The arrays and the patient object have no initializer, so they are
 * null until assigned, and callers must check them before indexing. DateTime fields without an
 * initializer default to DateTime.MinValue, the same value as clsBIHOrder.m_dtNullDate.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 医嘱执行单VO
    /// </summary>
    [Serializable]
    public class clsExecOrderVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        #region 公有字段
        /// <summary>
        /// Starts at 0; clsCommitOrder declares a field with the same name and default.
        /// </summary>
        public int intIndex = 0;
        /// <summary>
        /// 医嘱执行单ID
        /// </summary>
        public string ORDEREXECID_CHR = "";
        /// <summary>
        /// 医嘱ID
        /// </summary>
        public string ORDERID_CHR = "";
        /// <summary>
        /// 创建者ID
        /// </summary>
        public string CREATORID_CHR = "";
        /// <summary>
        /// 创建者
        /// </summary>
        public string CREATOR_CHR = "";
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CREATEDATE_DAT;
        /// <summary>
        /// 执行日期
        /// </summary>
        public string EXECUTEDATE_VCHR = "";
        /// <summary>
        /// These undocumented integer columns are all 0 on a new instance.
        /// </summary>
        public int EXECUTETIME_INT = 0;
        public int ISCHARGE_INT = 0;
        public int ISINCEPT_INT = 0;
        public int ISFIRST_INT = 0;
        public int ISRECRUIT_INT = 0;
        public int STATUS_INT = 0;
        /// <summary>
        /// 操作者ID
        /// </summary>
        public string OPERATORID_CHR = "";
        /// <summary>
        /// 操作者
        /// </summary>
        public string OPERATOR_CHR = "";
        /// <summary>
        /// 取消者ID
        /// </summary>
        public string DEACTIVATORID_CHR = "";
        /// <summary>
        /// 取消者
        /// </summary>
        public string DEACTIVATOR_CHR = "";
        /// <summary>
        /// 取消时间
        /// </summary>
        public DateTime DEACTIVATE_DAT;
        /// <summary>
        /// Also undocumented; both start at 0.
        /// </summary>
        public int EXECUTEDAYS_INT = 0;
        public int NEEDCONFIRM_INT = 0;
        /// <summary>
        /// 确认者ID
        /// </summary>
        public string CONFIRMERID_CHR = "";
        /// <summary>
        /// 确认时间
        /// </summary>
        public DateTime CONFIRM_DAT;
        /// <summary>
        /// 确认者
        /// </summary>
        public string CONFIRMER_VCHR = "";
        /// <summary>
        /// 病人费用
        /// </summary>
        public clsBihPatientCharge_VO[] m_arrPatientChareVO;
        /// <summary>
        /// 摆药明细
        /// </summary>
        public clsT_Bih_Opr_Putmeddetail_VO[] m_arrPutmeddetail_VO;
        /// <summary>
        /// Both money values start at 0. No member here derives them from m_arrPatientChareVO, so
        /// they hold only what a caller stores.
        /// </summary>
        public decimal m_decChargeMedItemMoney = 0;
        public decimal m_decChargeNoMedItemMoney = 0;
        /// <summary>
        /// 病人信息
        /// </summary>
        public clsBIHPatientInfo m_objPatient;
        /// <summary>
        /// Area and bed IDs start empty, separate from the area and bed held in m_objPatient.
        /// </summary>
        public string m_strEXEAREAID_CHR = "";
        public string m_strEXEBEDID_CHR = "";
        public int m_intRepair = 0;
        public string m_strAUTOID_VCHR = "";
        public int m_intOrderType = 0;
        public int m_intRecipenNo = 0;
        public string m_strOrderName = string.Empty;
        public int m_intReCalFlag = 0;
        public int m_intOrderStatus = 0;
        public int m_intOrderExecType = 0;
        public int m_intSerialNo = 0;
        public string m_strOrderDicCateID = string.Empty;
        public bool m_blnHaveStockNoExe = false;
        public string m_strOrgMedID = string.Empty;
        /// <summary>
        /// These three start at -1 rather than 0, so a stored 0 can be told apart from never set.
        /// m_intStatus is separate from STATUS_INT, which starts at 0.
        /// </summary>
        public int m_intExecutype = -1;
        public int m_intRecipeNo2 = -1;
        public int m_intStatus = -1;
        /// <summary>
        /// Starts true, while m_blnHaveStockNoExe starts false.
        /// </summary>
        public bool m_blnFlags = true;
        #endregion
    }
}
