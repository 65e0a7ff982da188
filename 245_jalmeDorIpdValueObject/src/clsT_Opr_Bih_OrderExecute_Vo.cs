using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 妇婴接口医嘱执行单：T_OPR_BABYHIS_ORDEREXECUTE
    /// </summary>
    [Serializable]
    public class clsT_Opr_Bih_OrderExecute_Vo : clsJALMEDOR_BaseVO
    {
        #region 所有属性定义
        /// <summary>
        /// 医嘱执行单ID
        /// </summary>
        public string m_strORDEREXECID_CHR;
        /// <summary>
        /// 医嘱ID
        /// </summary>
        public string m_strORDERID_CHR;
        /// <summary>
        /// 创建人员ID
        /// </summary>
        public string m_strCREATORID_CHR;
        /// <summary>
        /// 创建人姓名
        /// </summary>
        public string m_strCREATOR_CHR;
        /// <summary>
        /// 创建时间
        /// </summary>
        public string m_strCREATEDATE_DAT;
        /// <summary>
        /// 第几次执行
        /// </summary>
        public int m_intEXECUTETIME_INT;
        /// <summary>
        /// 执行时间
        /// </summary>
        public string m_strEXECUTEDATE_VCHR;
        /// <summary>
        /// 计费标志
        /// </summary>
        public int m_intISCHARGE_INT;
        /// <summary>
        /// 停止(作废)标志
        /// </summary>
        public int m_intISINCEPT_INT;
        /// <summary>
        /// 皮试标志
        /// </summary>
        public int m_intISFIRST_INT;
        /// <summary>
        /// 续收费标志
        /// </summary>
        public int m_intISRECRUIT_INT;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT;
        /// <summary>
        /// 执行人ID
        /// </summary>
        public string m_strOPERATORID_CHR;
        /// <summary>
        /// 执行人姓名
        /// </summary>
        public string m_strOPERATOR_CHR;
        /// <summary>
        /// 停止(作废)人ID
        /// </summary>
        public string m_strDEACTIVATORID_CHR;
        /// <summary>
        /// 停止(作废)人姓名
        /// </summary>
        public string m_strDEACTIVATOR_CHR;
        /// <summary>
        /// 停止(作废)时间
        /// </summary>
        public string m_strDEACTIVATE_DAT;

        /// <summary>
        /// 医嘱执行天数
        /// </summary>
        public int m_intEXECUTEDAYS_INT;
        #endregion
    }
}
